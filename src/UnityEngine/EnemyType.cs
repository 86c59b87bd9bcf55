/*
 * Enemy kinds NORMAL and GUARD, visible wherever UnityEngine is imported.
 */
namespace UnityEngine
{
    public enum EnemyType
    {
        NORMAL,
        GUARD
    }
}
