/*
 * Simplest track piece: one wooden box at the head, a constant weight of 100, and a one-block
 * forward step of XWidth (1.6).
 */
using UnityEngine;

namespace Asserts.scripts.gameScript.manager.RaceTrackBlock {
    public class ExplosionBox : BaseBlock {
        public ExplosionBox(RaceTrackManager rM) : base(rM) { }

        public override int occurrenceRate => 100;


        public override Vector3 create(System.Collections.Generic.List<GameObject> allBlocks) {
            var box = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);
            return Vector3.forward * XWidth;
        }
    }
}
