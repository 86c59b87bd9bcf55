/*
 * Ground state of the player state machine. Each during call jumps when Space is pressed and
 * comJump allows it, then either runs while Left Shift is held or moves otherwise, so a jump and a
 * move can happen in the same call.
 */
using Asserts.scripts.gameScript.gameObject.enemy.enemyState;
using UnityEngine;

namespace Game.Script.GameObject.PlayerPackage.PlayerState
{
    public class Player_InGround : Player_Base
    {
        public Player_InGround()
        {
        }

        public override void enter()
        {
        }

        public override void during()
        {
            if (Input.GetKeyDown(KeyCode.Space) && player.comJump.canJump)
            {
                player.jump();
            }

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
