/*
 * Builds a row of three wooden boxes across the track and stands a beam-armed guard enemy one unit
 * above each side box. Boxes and enemies are all registered in allBlocks for later cleanup. The
 * centre box carries nothing, and the head then advances one block forward.
 */
using Game.Script.GameObject.Weapon.MachineGun;
using Game.Script.Util;
using gameScript.manager;
using UnityEngine;

namespace Asserts.scripts.gameScript.manager.RaceTrackBlock {
    public class EnemyBox : BaseBlock {
        public EnemyBox(RaceTrackManager rM) : base(rM) {
        }

        /// <summary>
        /// Zero before block 50, then blockIndex / 10 capped at 50: block 50 gives 5, block 200
        /// gives 20, and block 500 onward gives 50.
        /// </summary>
        public override int occurrenceRate => blockIndex < 50 ? 0 : Mathf.Clamp(0 + blockIndex / 10, 0, 50);

        public override Vector3 create(System.Collections.Generic.List<GameObject> allBlocks) {
            var box = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);
            var box2 = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);
            // Side boxes sit one ZWidth (1.3) to the left and right of the centre box.
            box2.transform.position += Vector3.left * ZWidth;
            var enemy = GameManager.EnemyManager.createGroundEnemy(box2.transform.position + Vector3.up, DifficultyManager.Difficult.NORMAL, EnemyType.GUARD, 1, false
                , EnemyTarget.ONLY_PLAYER, false);
            enemy.comWeapon.addWeapon(new Beam());
            allBlocks.Add(enemy.gameObject);

            var box3 = createSimpleBlock("WoodenBox_old1", true, false, false, true, allBlocks);
            box3.transform.position += Vector3.right * ZWidth;
            var enemy2 = GameManager.EnemyManager.createGroundEnemy(box3.transform.position + Vector3.up, DifficultyManager.Difficult.NORMAL, EnemyType.GUARD, 1, false
                , EnemyTarget.ONLY_PLAYER, false);
            enemy2.comWeapon.addWeapon(new Beam());
            allBlocks.Add(enemy2.gameObject);

            return Vector3.forward * XWidth;
        }
    }
}
