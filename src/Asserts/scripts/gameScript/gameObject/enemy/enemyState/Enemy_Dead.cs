/*
 * An enemy state whose four hooks are all empty, so it does nothing on any loop while it is
 * active.
 */
using UnityEngine;
using RenteTec.Component.StateMachine;

namespace Asserts.scripts.gameScript.gameObject.enemy.enemyState
{
    /**
     * 死亡状态 ...
     */
    public class Enemy_Dead : Enemy_Base
	{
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
