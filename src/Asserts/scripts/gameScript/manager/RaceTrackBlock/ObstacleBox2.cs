/*
 * Puts one prop, chosen from four prefab names, on top of a base box and doubles its scale. The
 * prop uses gravity, is not kinematic, keeps its own layer and is not destroyed on hitting the
 * player.
 */
using Game.Script.Util;
using UnityEngine;

namespace Asserts.scripts.gameScript.manager.RaceTrackBlock {
    public class ObstacleBox2 : BaseBlock {
        public ObstacleBox2(RaceTrackManager rM) : base(rM) {
        }

        public override int occurrenceRate => Mathf.Clamp(10 + blockIndex / 30, 10, 40);

        private string[] obstacles = { "watermelon", "Melon_d", "vase1", "StatueGirl1" };

        public override Vector3 create(System.Collections.Generic.List<GameObject> allBlocks) {
            var box = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);

            var length = 1;
            var obstacleIndex = Random.Range(0, obstacles.Length);

            // With length fixed at 1 the loop runs once, with i = 1, placing the prop one height
            // (1.3) above the box.
            for (int i = 0; (++i) <= length;) {
                var nextBox = createSimpleBlock(obstacles[obstacleIndex], false, true, true, false, allBlocks);
                nextBox.transform.position += Vector3.up * height * i;
                nextBox.transform.localScale *= 2f;
            }

            return Vector3.forward * XWidth;
        }
    }
}
