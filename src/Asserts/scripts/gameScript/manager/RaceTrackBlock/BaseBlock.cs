/*
 * Base for track pieces: each subclass reports a spawn weight and, when chosen, builds its objects
 * at the manager's current track head. It then returns how far that head should move.
 * createSimpleBlock is the shared builder that each create method shown here uses.
 */
using UnityEngine;
using RenteTec.extension;

namespace Asserts.scripts.gameScript.manager.RaceTrackBlock {
    public abstract class BaseBlock {
        protected RaceTrackManager rM;
        public BaseBlock(RaceTrackManager rM) {
            this.rM = rM;
        }

        public global::gameScript.manager.GameManager GameManager => global::gameScript.manager.GameManager.instance;
        protected int blockIndex => rM.blockIndex;
        /// <summary>
        /// XWidth is the forward step most blocks return, ZWidth is used for sideways spacing, and
        /// height is the vertical step when stacking.
        /// </summary>
        protected float XWidth = 1.6f, ZWidth = 1.3f;
        protected float height = 1.3f;

        /// <summary>
        /// Relative pick weight read by RaceTrackManager.createRandomBlock; a weight of zero means
        /// the block is never chosen.
        /// </summary>
        public abstract int occurrenceRate { get; }

        protected GameObject createSimpleBlock(string name = "WoodenBox_old1", bool destroyOnHitPlayer = true, bool useG = false, bool hitWithOther = false, bool isKinematic = true,
            System.Collections.Generic.List<GameObject>? collect = null) {
            var block = ResourceUtil.initPrefab(Path.DESTRUCTIVE + name);
            var des = block.getComponentEx<destruction>();
            des.destroyOnHitPlayer = destroyOnHitPlayer;

            // New blocks spawn at the track head: startPosition plus the offsets returned by
            // earlier create calls.
            block.transform.position = rM.startPosition + rM.extraSpace;
            var rigiBody = block.getComponentEx<Rigidbody>();
            if (rigiBody) {
                rigiBody.useGravity = useG;
                rigiBody.isKinematic = isKinematic;
            }

            // Unless hitWithOther is true, the block goes on the RaceBase layer; with true it
            // keeps the prefab's own layer.
            if (!hitWithOther) {
                rigiBody.transform.gameObject.layer = Game.Script.Config.Layer.RaceBase;
            }

            rigiBody.tag = Game.Script.Config.Tag.DESTRUCTIVE;


            collect?.Add(block.gameObject);
            return block;
        }

        /// <summary>
        /// Must return the offset RaceTrackManager adds to extraSpace, which moves where the next
        /// block begins.
        /// </summary>
        public abstract Vector3 create(System.Collections.Generic.List<GameObject> allBlocks);
    }
}
