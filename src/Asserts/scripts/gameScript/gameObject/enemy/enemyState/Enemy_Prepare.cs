/*
 * Holds a newly placed enemy still: enter stops it, and each loop lowers enemy.waitTime by one
 * until it reaches zero and the enemy goes to Enemy_Idle.
 */
using UnityEngine;
using RenteTec.Component.StateMachine;

namespace Asserts.scripts.gameScript.gameObject.enemy.enemyState
{
    /**
     * 准备状态 ...
     */
    public class Enemy_Prepare : Enemy_Base
	{
		public int waitTime;

		public override void enter()
		{
			enemy.stand();
			waitTime = enemy.waitTime;
		}

		public override void during()
		{
			--enemy.waitTime;
			if (enemy.waitTime <= 0) comState_Enemy.enterNewState(new Enemy_Idle());
		}

		public override void exit()
		{
		}

		public override void flip()
		{
		}
	}
}
