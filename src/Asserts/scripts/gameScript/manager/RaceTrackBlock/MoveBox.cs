/*
 * Places one wooden box at the head, attaches a SimpleMove component initialised with random
 * integer arguments and Vector3.left, then advances one block. Its weight rises from 0 by one per
 * 50 blocks, up to 20.
 */
using DefaultNamespace;
using UnityEngine;
using RenteTec.extension;

namespace Asserts.scripts.gameScript.manager.RaceTrackBlock {
    public class MoveBox : BaseBlock {
        public MoveBox(RaceTrackManager rM) : base(rM) {
        }

        public override int occurrenceRate => Mathf.Clamp(0 + blockIndex / 50, 0, 20);

        public override Vector3 create(System.Collections.Generic.List<GameObject> allBlocks) {
            var box = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);


            box.addComponentEx<SimpleMove>();
            box.getComponentEx<SimpleMove>().init(Random.Range(4, 10), Random.Range(-10, 0), Random.Range(0, 10), Vector3.left);


            return Vector3.forward * XWidth;
        }
    }
}
