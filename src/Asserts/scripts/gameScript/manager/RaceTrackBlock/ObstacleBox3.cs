/*
 * Same shape as ObstacleBox2 but picks one of fourteen smaller prop prefabs and scales it four
 * times. The result is a base box with a single gravity-driven prop one height above it, followed
 * by a one-block advance.
 */
using Game.Script.Util;
using UnityEngine;

namespace Asserts.scripts.gameScript.manager.RaceTrackBlock {
    public class ObstacleBox3 : BaseBlock {
        public ObstacleBox3(RaceTrackManager rM) : base(rM) {
        }

        /// <summary>
        /// Starts at 20, since the base already exceeds the lower clamp of 10, and climbs one per
        /// 30 blocks to the cap of 40 at block 600.
        /// </summary>
        public override int occurrenceRate => Mathf.Clamp(20 + blockIndex / 30, 10, 40);

        private string[] obstacles = { "Bottle01_d", "Bottle02_d", "Bottle03_d", "cup1", "Cup03_d", "Plant01_d", "Plant02_d", "Plant03_d", "Plate04_d", "Plate02_d", "Plate03_d", "vaseSmall1", "vaseSmall2", "vaseSmall3" };

        public override Vector3 create(System.Collections.Generic.List<GameObject> allBlocks) {
            var box = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);

            var length = 1;
            var obstacleIndex = Random.Range(0, obstacles.Length);

            for (int i = 0; (++i) <= length;) {
                var nextBox = createSimpleBlock(obstacles[obstacleIndex], false, true, true, false, allBlocks);
                nextBox.transform.position += Vector3.up * height * i;
                nextBox.transform.localScale *= 4f;
            }

            return Vector3.forward * XWidth;
        }
    }
}
