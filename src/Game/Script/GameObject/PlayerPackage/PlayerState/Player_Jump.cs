/*
 * Jump state of the player state machine: during only chooses between run while Left Shift is held
 * and move otherwise, and its enter, exit and flip do nothing.
 */
using Asserts.scripts.gameScript.gameObject.enemy.enemyState;
using UnityEngine;

namespace Game.Script.GameObject.PlayerPackage.PlayerState
{
    public class Player_Jump : Player_Base
    {
        public Player_Jump()
        {
        }

        public override void enter()
        {
        }

        public override void during()
        {
            if (Input.GetKey(KeyCode.LeftShift))
            {
                player.run();
            }
            else
            {
                player.move();
            }
        }

        public override void exit()
        {
        }

        public override void flip()
        {
        }
    }
}
