/*
 * Fires once and moves on: during calls enemy.attack() and switches straight back to
 * Enemy_AttackReady, so the attack rate comes from that state's delay counter.
 */
using Game.Script.Config;
using UnityEngine;
using RenteTec.Component.StateMachine;

namespace Asserts.scripts.gameScript.gameObject.enemy.enemyState
{
	/**
     * 攻击状态 ... 
     */
    public class Enemy_Attack : Enemy_Base
	{
		public override void enter()
		{
		}

		public override void during()
		{
			enemy.attack();
			comState.enterNewState(new Enemy_AttackReady());
			
		}

		public override void exit()
		{
		}

		public override void flip()
		{
		}
	}
}
