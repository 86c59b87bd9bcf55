/*
 * Reports that it needs looping, but its loop body is empty, so each loop call does nothing.
 */
using UnityEngine;

namespace Asserts.scripts.gameScript.gameObject.baseComponent
{
    public class ComOptimization : BaseEntityComponent
    {
        public override void loop()
        {
        }

        public override bool needLoop()
        {
            return true;
        }
    }
}
