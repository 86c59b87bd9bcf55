/*
 * Reaction pause after a target is found. Each loop raises enemy.reactionSpeed2, and once it
 * exceeds reactionSpeed (16 loops from zero for a value of 15) it resets and enters
 * Enemy_AttackReady.
 */
using RenteTec.Component.StateMachine;

namespace Asserts.scripts.gameScript.gameObject.enemy.enemyState
{
	/**
     * 僵持状态
     */
    public class Enemy_Stiff : Enemy_Base
	{
		public override void enter()
		{
		}

		public override void during()
		{
            ++enemy.reactionSpeed2;
            if (enemy.reactionSpeed2 > enemy.reactionSpeed)
			{
				enemy.reactionSpeed2 = 0;
				comState.enterNewState(new Enemy_AttackReady());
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
