/*
 * Shifts one box by XWidth left, right, up or down at random and moves the head diagonally with
 * it.
 */
using Game.Script.Util;
using UnityEngine;

namespace Asserts.scripts.gameScript.manager.RaceTrackBlock {
    public class SwitchWayBox : BaseBlock {
        public SwitchWayBox(RaceTrackManager rM) : base(rM) {
        }

        public override int occurrenceRate => Mathf.Clamp(10 + blockIndex / 30, 10, 30);


        public override Vector3 create(System.Collections.Generic.List<GameObject> allBlocks) {
            var box = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);

            var pos = new[] { Vector3.left, Vector3.right, Vector3.up, Vector3.down };

            var randIndex = Random.Range(0, pos.Length);

            box.transform.position += pos[randIndex] * XWidth;


            // Example: choosing up returns (0, 1.6, 1.6), so later blocks continue one step
            // higher.
            return Vector3.forward * XWidth + pos[randIndex] * XWidth;
        }
    }
}
