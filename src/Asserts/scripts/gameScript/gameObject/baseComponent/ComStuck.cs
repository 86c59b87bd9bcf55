/*
 * Kills its host as stuck when checking is enabled and the host has moved less than 3 units over a
 * window of 20000 loop calls. Otherwise the window restarts from the current position.
 */
using UnityEngine;

namespace Asserts.scripts.gameScript.gameObject.baseComponent
{
    public class ComStuck : BaseEntityComponent
    {
        public  bool    needCheckStuck;
        private int     stuckCheck2;
        private Vector3 stuckCheckPosition;
        private readonly int stuckCheck = 20000;

        public override void init()
        {
            base.init();
            stuckCheckPosition = transform.position;
        }

        public override void loop()
        {
            if (!needCheckStuck) return;
            stuckCheck2++;
            if (stuckCheck2 > stuckCheck)
            {
                // A host that is already dead is not killed again; it falls to the else branch,
                // which only restarts the window.
                if (Vector3.Distance(transform.position, stuckCheckPosition) < 3 && !host.comHealth.isDead())
                    host.dead(DeadType.Stuck, null);
                else
                {
                    stuckCheck2 = 0;
                    stuckCheckPosition = transform.position;
                }
            }
        }

        public override bool needLoop()
        {
            return true;
        }
    }
}
