/*
 * Builds a kinematic base box with a stack of non-kinematic boxes on top, one height (1.3) apart,
 * then advances one block.
 */
using Game.Script.Util;
using UnityEngine;

namespace Asserts.scripts.gameScript.manager.RaceTrackBlock {
    public class ObstacleBox : BaseBlock {
        public ObstacleBox(RaceTrackManager rM) : base(rM) {
        }

        public override int occurrenceRate => Mathf.Clamp(10 + blockIndex / 30, 10, 30);


        public override Vector3 create(System.Collections.Generic.List<GameObject> allBlocks) {
            var box = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);

            var length = Random.Range(2, 5);

            // length is 2 to 4, and the pre-increment makes i run from 1 to length - 1, so 1 to 3
            // boxes are stacked: length 3 places them at 1.3 and 2.6.
            for (int i = 0; (++i) < length;) {
                var nextBox = createSimpleBlock("WoodenBox_old1", true, false, false, false, allBlocks);
                nextBox.transform.position += Vector3.up * height * i;
            }

            return Vector3.forward * XWidth;
        }
    }
}
