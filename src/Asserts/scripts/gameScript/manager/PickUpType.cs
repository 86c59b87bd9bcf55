/*
 * One-member pickup kind, separate from Game.Script.Manager.PickUpType despite the name.
 */
using System;

namespace Asserts.scripts.gameScript.manager
{
    [Serializable]
    public enum PickUpType
    {
        Weapon
    }
}
