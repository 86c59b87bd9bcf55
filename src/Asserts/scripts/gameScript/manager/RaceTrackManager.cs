/*
 * Generates an endless obstacle track ahead of the player and removes pieces left far behind.
 * startCreateMap fixes the origin and enables generation. loop then builds a weighted random block
 * whenever the track head (startPosition + extraSpace) is within 30 units of the player, and each
 * block's create adds its returned offset to extraSpace. blockIndex counts built blocks and feeds
 * each block's occurrenceRate, so the mix of blocks changes along the track. Every spawned object
 * goes into allBlocks, which periodic distance cleanup and reset destroy.
 */
using System.Linq;
using Asserts.scripts.gameScript.manager.RaceTrackBlock;
using UnityEngine;

namespace Asserts.scripts.gameScript.manager {
    public class RaceTrackManager : global::gameScript.manager.BaseManager {
        private int createSpeed = 10;
        private bool inCreating;
        private int createSpeedCache;

        public int blockIndex { get; private set; } = 0;
        public Vector3 startPosition { get; private set; }
        public Vector3 extraSpace { get; private set; }
        public float runDistance => blockIndex;

        private System.Collections.Generic.List<BaseBlock>? blocks;

        /// <summary>
        /// Cleanup runs on every 121st loop call and removes objects more than 100 units from the
        /// player.
        /// </summary>
        int destroyDetectTime = 120;
        int destroyDistance = 100;
        private int destroyDetectTimeCache;
        private System.Collections.Generic.List<GameObject> allBlocks = new System.Collections.Generic.List<GameObject>();

        public override void init() {
            // List order does not affect the odds, because createRandomBlock sorts by weight.
            blocks = new BaseBlock[] {
                new MoveBox(this)
                , new FakeRoad(this)
                ,new EnemyBox(this)
                , new ObstacleBox3(this)
                , new ObstacleBox2(this)
                , new ObstacleBox(this)
                , new MultiSwitchWayBox(this)
                , new SwitchWayBox(this)
                , new SpaceExplosionBox(this)
                , new ExplosionBox(this)
            }.ToList();
        }

        public override void loop() {
            if (inCreating) {
                createSpeedCache++;
                // A block is attempted once createSpeedCache exceeds 10, that is, on every 11th
                // loop call.
                if (createSpeedCache > createSpeed) {
                    createSpeedCache = 0;

                    // Generation waits while the head is 30 or more units from the player, so the
                    // track only grows as the player advances; blockIndex rises only when a block
                    // is actually built.
                    if (gameManager.isInGame() && gameManager.PlayerManager.player && Vector3.Distance(startPosition + extraSpace, gameManager.PlayerManager.player.transform.position) < 30) {
                        createRandomBlock();
                        blockIndex++;
                    }
                }
            }

            destroyDetectTimeCache++;
            if (destroyDetectTimeCache > destroyDetectTime) {
                destoryDetect();
                destroyDetectTimeCache = 0;
            }
        }

        private void destoryDetect() {
            if (gameManager.isInGame() && gameManager.PlayerManager.player) {
                // Candidates are collected first and destroyed afterwards, so allBlocks is not
                // changed while FindAll walks it. Entries already destroyed elsewhere are not
                // selected and stay in the list until reset.
                var isRemoveBlocks = allBlocks.FindAll(i => {
                    if (i) {
                        return Vector3.Distance(i.transform.position, gameManager.PlayerManager.player.transform.position) > destroyDistance;
                    }

                    return false;
                });

                isRemoveBlocks.ForEach(i => {
                    Object.Destroy(i);
                    allBlocks.Remove(i);
                });
            }
        }

        void createRandomBlock() {
            // Weights are recomputed on each call because occurrenceRate depends on the current
            // blockIndex.
            var weights = blocks!.ConvertAll(i => {
                return new SimplePair<BaseBlock, int>(i, i.occurrenceRate);
            });
            weights.Sort((i1, i2) => i1.value - i2.value);

            // Turns the sorted weights into running totals: weights 0, 5, 100 become 0, 5, 105.
            for (int i = 1; i < weights.Count; i++) {
                weights[i].value += weights[i - 1].value;
            }

            // Random.Range with ints excludes the upper bound, so rand runs from 0 to total - 1.
            var rand = Random.Range(0, weights[weights.Count - 1].value);

            for (int i = 0; i < weights.Count; i++) {
                // Picks the first running total above rand. With totals 0, 5, 105, rand 3 picks
                // the weight-5 block and 5 to 104 pick the weight-100 one; a zero-weight block is
                // never picked.
                if (rand < weights[i].value) {
                    var finalBox = weights[i].key.create(allBlocks);
                    extraSpace += finalBox;
                    break;
                }
            }
        }

        public override bool needLoop() {
            return true;
        }

        public override void reset() {
            allBlocks.ForEach(i => {
                if (i) {
                    Object.Destroy(i);
                }
            });

            allBlocks.Clear();
            // Zeroing blockIndex drops the weights back to their early-track values; startPosition
            // is kept until the next startCreateMap.
            blockIndex = 0;


            extraSpace = Vector3.zero;
            inCreating = false;
            createSpeedCache = 0;
        }

        /// <summary>
        /// Must be called to begin generation; offsets accumulate in extraSpace from this point.
        /// </summary>
        public void startCreateMap(Vector3 startPosition) {
            this.startPosition = startPosition;
            inCreating = true;
        }

        public void stopCreateMap() {
            inCreating = false;
        }
    }
}
