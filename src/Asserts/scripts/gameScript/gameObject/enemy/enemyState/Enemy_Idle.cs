/*
 * Idle behaviour. Non-guard enemies wander and now and then pick a new action. Every enemy
 * searches for a target on a timer and moves to Enemy_Stiff once it is armed, has a target in
 * range and its wait time has run out.
 */
using Game.Script.Manager;
using UnityEngine;
using RenteTec.Component.StateMachine;

namespace Asserts.scripts.gameScript.gameObject.enemy.enemyState
{
	/**
     * 待机状态 ...
     */
    public class Enemy_Idle : Enemy_Base
	{
		private int switchDelay = 80;
		private int switchDelay2;

		public override void enter()
		{
			// Unity's integer Random.Range excludes its upper bound, so the delay ends up between
			// 70 and 89 loops.
			switchDelay += Random.Range(-10, 10);
		}

		public override void during()
		{
			if (enemy.enemyType != EnemyType.GUARD)
			{
				if (Vector3.Distance(enemy.lastRunTarget, host.transform.position) < 2)
					enemy.runToRandom(enemy.moveScale);

				++switchDelay2;
				if (switchDelay2 > switchDelay)
				{
					switchDelay2 = 0;
					changeState();
				}
			}

			++enemy.searchDelay2;
			if (enemy.searchDelay2 > enemy.searchDelay)
			{
				enemy.searchDelay2 = 0;
				// hasAnyWeapon is checked first, so findTarget, which can set the target and stop
				// the enemy, runs only for armed enemies, even while waitTime is still positive.
				if (enemy.comWeapon.hasAnyWeapon() && enemy.comAI.findTarget(enemy) && enemy.waitTime <= 0)
					comState.enterNewState(new Enemy_Stiff());
			}
		}

		public override void exit()
		{
		}

		public override void flip()
		{
		}

		private void changeState()
		{
			// The roll is 0 to 99. With runLike 30, rolls 31 to 99 make the enemy stand and rolls
			// 0 to 30 make it move, which is 31 chances in 100.
			if (Random.Range(0, 100) > enemy.runLike)
				enemy.stand();
			else if (enemy.comWeapon.hasAnyWeapon())
			{
				if (gameManager.EnemyManager.state != EnemyManagerState.InCreating && gameManager.EnemyManager.restEnemy < 100 && gameManager.PlayerManager.player)
					enemy.runToPlayer();
				else
					enemy.runToRandom(enemy.moveScale);
			}
			else
			{
				comState.enterNewState(new Enemy_SearchWeapon());
			}
		}
	}
}
