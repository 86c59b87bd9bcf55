/*
 * Enemy targeting modes, placed in UnityEngine so any file importing it sees them.
 */
namespace UnityEngine
{
    public enum EnemyTarget
    {
        ONLY_PLAYER,
        NORMAL
    }
}
