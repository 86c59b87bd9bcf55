namespace UnityEngine
{
    /// <summary>
    /// A metal barrel that a shot crushes.
    /// </summary>
    public class MetalBarrel : MonoBehaviour
    {
        public void Crushing()
        {
            Destroy(gameObject);
        }
    }
}
