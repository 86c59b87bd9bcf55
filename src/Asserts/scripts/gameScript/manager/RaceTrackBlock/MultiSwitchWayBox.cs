/*
 * Builds a sideways staircase of 3 to 9 boxes in one random direction, left or right, and moves
 * the head sideways only.
 */
using Game.Script.Util;
using UnityEngine;

namespace Asserts.scripts.gameScript.manager.RaceTrackBlock {
    public class MultiSwitchWayBox : BaseBlock {
        public MultiSwitchWayBox(RaceTrackManager rM) : base(rM) {
        }

        public override int occurrenceRate => Mathf.Clamp(5 + blockIndex / 30, 5, 50);

        public override Vector3 create(System.Collections.Generic.List<GameObject> allBlocks) {
            var length = Random.Range(3, 10);
            int i = length;

            var dirs = new Vector3[] { Vector3.left, Vector3.right };
            var randomIndex = Random.Range(0, dirs.Length);
            var extraOffset = Vector3.zero;

            while (i-- > 0) {
                var box = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);
                // Each box sits XWidth beyond a running offset that grows one unit per box: going
                // right with three boxes places them at x = 1.6, 2.6 and 3.6.
                box.transform.position += extraOffset + dirs[randomIndex] * XWidth;

                extraOffset += dirs[randomIndex];
            }

            // The returned offset has no forward part, so the next block starts beside this one,
            // at x = 3 in that example.
            return extraOffset;
        }
    }
}
