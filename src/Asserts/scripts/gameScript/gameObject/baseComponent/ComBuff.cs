/*
 * Runs an entity's active buffs. appendBuff starts a buff and then adds it to the list. On each
 * loop, a buff whose isOver holds gets over called and is marked to end; any other buff gets its
 * loop called.
 */
using System.Collections.Generic;
using Asserts.scripts.gameScript.gameObject.baseComponent.Buff;
using UnityEngine;

namespace Asserts.scripts.gameScript.gameObject.baseComponent
{
    public class ComBuff : BaseEntityComponent
    {
        private readonly List<BaseBuff> buffs = new List<BaseBuff>();

        public override void loop()
        {
            var needDelete = new List<BaseBuff>();
            // Finished buffs are removed in a second pass because changing the list inside ForEach
            // would throw.
            buffs.ForEach(i =>
            {
                if (i.isOver(this, host))
                {
                    i.over(this, host);
                    needDelete.Add(i);
                }
                else
                {
                    i.loop(this, host);
                }
            });

            // Remove drops only the first equal entry, so a buff appended twice needs two passes
            // to leave.
            needDelete.ForEach(i => { buffs.Remove(i); });
        }

        public override bool needLoop()
        {
            return true;
        }

        public void appendBuff(BaseBuff buff)
        {
            buff.start(this, host);
            buffs.Add(buff);
        }
    }
}
