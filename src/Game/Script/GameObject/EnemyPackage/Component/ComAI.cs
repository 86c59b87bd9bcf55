/*
 * Decision helper for enemies. It picks random wander points, gathers candidate targets and tests
 * them in random order by distance and line of sight, and it reports when the current target has
 * moved out of reach. inAttackRange stores the winning target on the enemy and stops it, so
 * findTarget leaves either a target or null.
 */
using Game.Script.GameObject.PlayerPackage.Component;
using System.Collections.Generic;
using Asserts.scripts.gameScript.gameObject;
using Asserts.scripts.RenteTec.util;
using gameScript.manager;
using UnityEngine;

namespace Game.Script.GameObject.EnemyPackage.Component {
    /**
     * Enemy提供决策
     */
    public class ComAI : BaseEntityComponent {
        protected Enemy enemy => (Enemy)host;

        public override void init() {
            base.init();
        }

        public override void loop() {
        }

        public override bool needLoop() {
            return false;
        }

        public Vector3 randomPosition(float scale) {
            // Setting y to zero keeps the point at the current height. With scale 0.1, the result
            // lies within 5 units of the enemy horizontally.
            var nextPosition = Random.insideUnitSphere * 50 * scale;
            nextPosition.y = 0;
            nextPosition += transform.position;
            return nextPosition;
        }

        /// <summary>
        /// 当目标存在的时候... 检查是否在攻击范围中 有的话 会直接设置target target 不为null 则toBeStiffState 直接切换 也给AI使用
        /// </summary>
        /// <returns></returns>
        public bool inAttackRange(BaseEntity other, Enemy enemy) {
            // Beyond being alive, a candidate must not be the asking enemy, must be closer than
            // attackRange and must have a clear ray link within attackRange.
            if (other.isDead) return false;
            if (other != enemy &&
                Vector3.Distance(transform.position, other.transform.position) < enemy.attackRange &&
                host.comAttack.rayCastCenterPoint.canRayLink(other.comAttack.rayCastCenterPoint, other.transform,
                    enemy.attackRange)) {
                enemy.target = other;
                enemy.stand();
                return true;
            }

            return false;
        }

        /// <summary>
        /// 部分敌人会攻击另外一个敌人
        /// </summary>
        public bool findTarget(Enemy host) {
            // The target is cleared first, so a failed search leaves no stale target behind.
            enemy.target = null;
            var targets = new List<BaseEntity>();
            // The player is added only when present; only NORMAL enemies with a live player also
            // consider other living enemies.
            if (gameManager.PlayerManager.player) targets.Add(gameManager.PlayerManager.player);
            if (enemy.enemyType == EnemyType.NORMAL && gameManager.PlayerManager.player) {
                GameManager.instance.EnemyManager.enemys.ForEach(i => {
                    if (i)
                        if (!i.GetComponent<ComHealth_Base>().isDead())
                            targets.Add(i.GetComponent<Enemy>());
                });
            }
            var targetList = new List<BaseEntity>();
            // Drawing random entries and removing them shuffles the candidates, so Exists below
            // stops at whichever in-range entity comes first in random order. The calling enemy
            // can be in the list, but inAttackRange rejects it.
            while (targets.Count > 0) {
                var randomTarget = targets[Random.Range(0, targets.Count)];
                targetList.Add(randomTarget);
                targets.Remove(randomTarget);
            }
            return targetList.Exists(i => inAttackRange(i, host));
        }

        public bool loseTarget() {
            // There is one unit of slack over the acquire check: with attackRange 30, a target is
            // gained under 30 but lost only beyond 31. enemy.target must be set.
            if (Vector3.Distance(host.transform.position, enemy.target.transform.position) >
                enemy.attackRange + 1) {
                return true;
            }

            if (!host.comAttack.rayCastCenterPoint.canRayLink(enemy.target.comAttack.rayCastCenterPoint,
                enemy.target.transform, enemy.attackRange)) {
                return true;
            }

            return false;
        }
    }
}
