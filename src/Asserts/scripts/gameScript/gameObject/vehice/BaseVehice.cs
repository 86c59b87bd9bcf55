namespace Asserts.scripts.gameScript.gameObject.vehice
{
    /// <summary>
    /// Vehicle base type with no members.
    /// </summary>
    public class BaseVehice
    {
        public BaseVehice()
        {
        }
    }
}
