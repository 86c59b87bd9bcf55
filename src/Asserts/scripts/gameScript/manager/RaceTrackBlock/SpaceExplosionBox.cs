/*
 * Places one box a unit further forward than usual and advances the head 1.6 + 1 = 2.6 units,
 * shifting it and everything after it one extra unit along. The weight grows from 5 to 10 by block
 * 150.
 */
using UnityEngine;

namespace Asserts.scripts.gameScript.manager.RaceTrackBlock {
    public class SpaceExplosionBox : BaseBlock {
        public SpaceExplosionBox(RaceTrackManager rM) : base(rM) {
        }

        public override int occurrenceRate => Mathf.Clamp(5 + blockIndex / 30, 5, 10);

        public override Vector3 create(System.Collections.Generic.List<GameObject> allBlocks) {
            var box = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);

            box.transform.position += Vector3.forward * 1;
            return Vector3.forward * XWidth + Vector3.forward * 1;
        }
    }
}
