/*
 * Enemy state whose hooks are all empty; Enemy_Idle switches an enemy here when it decides to move
 * but carries no weapon.
 */
using UnityEngine;
using RenteTec.Component.StateMachine;

namespace Asserts.scripts.gameScript.gameObject.enemy.enemyState {
    public class Enemy_SearchWeapon : Enemy_Base {
       
        public override void enter()
        {
        }

        public override void during()
        {
        }

        public override void exit()
        {
        }

        public override void flip()
        {
        }
    }
}
