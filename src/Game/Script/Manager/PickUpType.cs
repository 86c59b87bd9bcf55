/*
 * Pickup trigger modes; a different type from the one-member Asserts PickUpType.
 */
namespace Game.Script.Manager
{
    public enum PickUpType
    {
        WaitOpBar,Instant,
        InDistance
    }
}
