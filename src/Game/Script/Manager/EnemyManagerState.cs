/*
 * Three enemy creation states: WaitCreat, InCreating and CreatOver, valued zero to two.
 */
namespace Game.Script.Manager
{
    public enum EnemyManagerState
    {
        WaitCreat,
        InCreating,
        CreatOver
    }
}
