/*
 * Plane states NotCreate, Flying and Boomed, valued zero to two in order.
 */
namespace Game.Script.Manager
{
    public enum PlaneState
    {
        NotCreate,Flying,Boomed
    }
}
