/*
 * Lists four UI modes, Fight, Air, Dead and Race, whose integer values run zero to three in order.
 */
using Game.Script.GameObject;
using Game.Script.GameObject.PlayerPackage;
using Game.Script.GameObject.PlayerPackage.Component;
using Game.Script.Manager;
using UnityEngine;
using UnityEngine.UI;

namespace Game.Script.UI
{
    public enum GameUIMode
    {
        Fight,Air,Dead,Race
    }
}
