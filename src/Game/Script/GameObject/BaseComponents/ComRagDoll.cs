/*
 * Replaces the host's model with a ragdoll. initRagDoll copies the model's pose plus optional
 * offsets, destroys the model and spawns ragDollPrefab there as a child; addForce can push the
 * ragdoll after that.
 */
using UnityEngine;
using RenteTec.extension;

namespace Game.Script.GameObject.BaseComponents
{
    public class ComRagDoll : BaseEntityComponent
    {
        private Transform      ragDoll;
        public  Transform      ragDollPrefab;

        public override void init()
        {
            base.init();
        }

        public override void loop()
        {
        }

        public override bool needLoop()
        {
            return false;
        }

        public void addForce(Vector3 force)
        {
            
            // If initRagDoll has not run, this logs an error and pauses the editor with
            // Debug.Break.
            if (!ragDoll) {
                Debug.LogError("需要先初始化布娃娃");
                Debug.Break();
            }
            // Callers pass a small vector, which is scaled by 800; for example, (0,1,0) becomes
            // (0,800,0).
            ragDoll.GetComponent<RagDoll>().addForce(force * 800);
        }

        public void initRagDoll(float offsetx = 0, float offsety = 0 ,float offsetz =0)
        {
            Vector3 position = host.model.gameObject.transform.position;
            position.y += offsety;
            position.x += offsetx;
            position.z += offsetz;
            Quaternion rotation = host.model.gameObject.transform.rotation;
            Destroy(host.model.gameObject);

            Transform thisModel = Instantiate(ragDollPrefab).transform;
            transform.addChild(thisModel);
            thisModel.transform.position = position;
            thisModel.transform.rotation = rotation;
            ragDoll = thisModel;
        }
    }
}
