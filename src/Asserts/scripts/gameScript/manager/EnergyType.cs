/*
 * Serializable enum of four energy pickup kinds, valued zero to three.
 */
using System;
using Random = UnityEngine.Random;

namespace Asserts.scripts.gameScript.manager
{
    [Serializable]
    public enum EnergyType
    {
        HPPotion,
        WeaponLevelUp,
        SpeedUp,
        SuperJump,
    }
}
