/*
 * Places a wooden box with an EnergyBean speed-up pickup one unit above it; both go into allBlocks
 * so that distance cleanup and reset remove them. The weight is 1, becomes 2 at block 100 and 3
 * from block 200.
 */
using Game.Script.Config;
using UnityEngine;

namespace Asserts.scripts.gameScript.manager.RaceTrackBlock {
    public class PropBox : BaseBlock {
        public PropBox(RaceTrackManager rM) : base(rM) {
        }

        public override int occurrenceRate => Mathf.Clamp(1 + blockIndex / 100, 0, 3);


        public override Vector3 create(System.Collections.Generic.List<GameObject> allBlocks) {
            var box = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);

            var energy = GameManager.PickUpManager.createPickUpAtPosition(box.transform.position + Vector3.up, new EnergyBean(1, EnergyType.SpeedUp));
            allBlocks.Add(energy.gameObject);

            return Vector3.forward * XWidth;
        }
    }
}
