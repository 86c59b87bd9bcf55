/*
 * Narrows the inherited ComState component to a Player host; its player property casts host on
 * each read and adds nothing else.
 */
using Asserts.scripts.gameScript.gameObject.baseComponent;
using Game.Script.GameObject.BaseComponents;
using UnityEngine;

namespace Asserts.scripts.gameScript.gameObject.enemy.component
{
    public class ComState_Player : ComState
    {
        public ComState_Player()
        {
        }

        protected new Player player => (Player) host;
    }
}
