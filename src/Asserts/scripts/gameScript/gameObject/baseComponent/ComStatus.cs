/*
 * Collects an entity's combat statistics: the kills it made, the shots that hit or missed, its
 * time alive since init, and a rank snapshot. Kills are also forwarded to the game-wide status
 * manager. liveTime is refreshed on every loop.
 */
using System.Collections.Generic;
using Asserts.scripts.gameScript.manager;
using Game.Script.GameObject.Weapon;
using UnityEngine;

namespace Asserts.scripts.gameScript.gameObject.baseComponent
{
    public class ComStatus : BaseEntityComponent
    {
        private readonly List<KillRecord> list = new List<KillRecord>();
        private float startTime;
        public int hitCount;
        public int notHitCount;
        /// <summary>
        /// killCount counts only kills recorded through recordKill on this component.
        /// </summary>
        public int killCount => list.Count;

        public float liveTime { get; private set; }
        public int rank { get; private set; }

        public string hitRate {
            get {
                var shootCount = hitCount + notHitCount;
                if (shootCount == 0) return "0%";
                // Formats the hit share with two decimals; for example, 3 hits and 1 miss give
                // 0.75*100 = "75.00%". The zero check above means no shots return "0%" instead of
                // dividing by zero.
                return ((float) hitCount / shootCount * 100).ToString("F2") + "%";
            }
        }

        public override void init()
        {
            base.init();
            startTime = Time.time;
        }

        public override void loop()
        {
            recordLiveTime();
        }

        public override bool needLoop()
        {
            return true;
        }

        public void recordKill(BaseEntity killer, BaseEntity beKilled, BaseWeapon weapon, DeadType deadType)
        {
            list.Add(new KillRecord(killer, weapon, beKilled, deadType));
            gameManager.GameStatusManager.recordKill(killer, beKilled, weapon, deadType);
        }

        public void recordLiveTime()
        {
            liveTime = Time.time - startTime;
        }

        public void recordShoot(bool hit)
        {
            if (hit)
                hitCount++;
            else
                notHitCount++;
        }
        public void recordRank()
        {
            // Copies the enemy manager's restEnemy count at call time, so later changes to that
            // count do not change rank.
            rank = gameManager.EnemyManager.restEnemy;
        }
        
    }
}
