/*
 * One wooden box given a SimpleRotate component, initialised with a random integer from 5 to 9 and
 * a random point inside the unit circle. It has a constant weight of 50 and a one-block advance.
 */
using DefaultNamespace;
using UnityEngine;
using RenteTec.extension;

namespace Asserts.scripts.gameScript.manager.RaceTrackBlock {
    public class RotateBox : BaseBlock {
        public RotateBox(RaceTrackManager rM) : base(rM) {
        }

        public override int occurrenceRate => 50;


        public override Vector3 create(System.Collections.Generic.List<GameObject> allBlocks) {
            var box = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);

            box.addComponentEx<SimpleRotate>();
            box.getComponentEx<SimpleRotate>().init(Random.Range(5, 10), Random.insideUnitCircle);
            return Vector3.forward * XWidth;
        }
    }
}
