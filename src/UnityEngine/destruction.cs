namespace UnityEngine
{
    /// <summary>
    /// A breakable object: a shot crushes it, and touching the player breaks it when destroyOnHitPlayer is set.
    /// </summary>
    public class destruction : MonoBehaviour
    {
        public bool destroyOnHitPlayer;

        public void hitPlayer()
        {
            if (destroyOnHitPlayer)
            {
                Crushing();
            }
        }

        public void Crushing()
        {
            Destroy(gameObject);
        }
    }
}
