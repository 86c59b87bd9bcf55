/*
 * Declares DeadType, four death causes, Drop, Stuck, Gun and Combat, whose integer values run zero
 * to three in declaration order.
 */
using System;
using Asserts.scripts.gameScript.manager;
using Game.Script.GameObject;
using Game.Script.GameObject.PlayerPackage;
using Game.Script.Manager;
using Game.Script.Util;
using UnityEngine;
using UnityStandardAssets.Water;
using Object = UnityEngine.Object;

namespace Asserts.scripts.gameScript.gameObject
{
    public enum DeadType
    {
        Drop,
        Stuck,
        Gun,
        Combat,
    }
}
