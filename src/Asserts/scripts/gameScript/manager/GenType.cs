/*
 * Kind a spawn point generates; MapData gizmos colour each differently.
 */
using System;
using UnityEngine;

namespace Asserts.scripts.gameScript.manager
{
    [Serializable]
    public enum GenType
    {
        Weapon,
        Energy,
        Vehicle
    }
}
