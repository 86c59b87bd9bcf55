/*
 * Waiting state between shots: it keeps the enemy facing its target, counts toward the next attack
 * and the next repositioning, and drops back to Enemy_Idle when the target dies or is lost.
 */
using UnityEngine;
using RenteTec.Component.StateMachine;

namespace Asserts.scripts.gameScript.gameObject.enemy.enemyState
{
	/**
     * 进入攻击等待起手状态
     */
    public class Enemy_AttackReady : Enemy_Base
	{
		public override void enter()
		{
		}

		public override void during()
		{
            host.transform.LookAt(enemy.target.transform.position);
            // enemy.target is already used by LookAt above, so it must be set whenever this state
            // runs; returning here keeps the counters from advancing.
            if (enemy.target.isDead || enemy.comAI.loseTarget())
            {
                comState.enterNewState(new Enemy_Idle());
                return;
            }
            ++enemy.attackDelay2;
            // With attackDelay 20, the attack is requested on the 21st loop from zero. No return
            // follows, so the move counter and animation still run this loop.
            if (enemy.attackDelay2 > enemy.attackDelay)
			{
				enemy.attackDelay2 = 0;
				comState.enterNewState(new Enemy_Attack());
			}

			++enemy.attackMoveDelay2;
			if (enemy.attackMoveDelay2 > enemy.attackMoveDelay)
			{
				if (enemy.enemyType != EnemyType.GUARD) enemy.runToRandom(0.1f);
				enemy.attackMoveDelay2 = 0;
			}
			host.comAnime.playShootAttack();
		}

		public override void exit()
		{
		}

		public override void flip()
		{
		}
	}
}
