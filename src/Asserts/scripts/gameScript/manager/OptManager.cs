/*
 * Manager whose lifecycle methods and notVisibleOpt have empty bodies; needLoop returns false, so
 * GameManager never ticks it.
 */
using gameScript.manager;
using UnityEngine;
using RenteTec.inherit;

namespace Asserts.scripts.gameScript.manager
{
    public class OptManager : BaseManager
    {
        public override void init() { }

        public override void loop() { }

        public override bool needLoop() { return false; }

        public override void reset() { }

        public void notVisibleOpt(Transform model, int distance)
        {
        }
    }
}
