/*
 * Lays two parallel lines of boxes starting at the head, one ZWidth to either side, with the
 * side's sign taken from MathUtil.random1orNeg1. One line runs length boxes (15 to 24) and the
 * other only width boxes (5 to 9). The head then jumps past the longer line.
 */
using Game.Script.Util;
using UnityEngine;

namespace Asserts.scripts.gameScript.manager.RaceTrackBlock {
    public class FakeRoad : BaseBlock {
        public FakeRoad(RaceTrackManager rM) : base(rM) {
        }

        /// <summary>
        /// Zero until block 50, then one more per 50 blocks, capped at 20 from block 1000.
        /// </summary>
        public override int occurrenceRate => Mathf.Clamp(0 + blockIndex / 50, 0, 20);

        public override Vector3 create(System.Collections.Generic.List<GameObject> allBlocks) {
            var length = Random.Range(15, 25);
            var width = Random.Range(5, 10);
            Vector3 offset = Vector3.left * MathUtil.random1orNeg1() * ZWidth;
            for (int i = 0; i < length; i++) {
                var box = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);
                box.transform.position += Vector3.forward * XWidth * i;
                box.transform.position += offset;
            }

            for (int i = 0; i < width; i++) {
                var box = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);
                box.transform.position += Vector3.forward * XWidth * i;
                box.transform.position += offset * -1;
            }

            // Example: length 20 moves the head 20 × 1.6 = 32 units forward.
            return Vector3.forward * XWidth * length;
        }
    }
}
