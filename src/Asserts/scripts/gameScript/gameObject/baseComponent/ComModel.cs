/*
 * Swaps the entity's visible model. loadModel removes any child named "model", instantiates the
 * prefab named by modelName, parents it at the local origin and exposes it through the model
 * property.
 */
using UnityEngine;
using RenteTec.extension;

namespace Asserts.scripts.gameScript.gameObject.baseComponent
{
    public class ComModel : BaseEntityComponent
    {
        public string modelName;

        public Transform model { get; private set; }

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

        public void loadModel()
        {
            Transform oldModel = transform.Find("model");
            if (oldModel != null) Object.Destroy(oldModel.gameObject);
            this.checkNull(modelName);
            GameObject thisModel = ResourceUtil.initPrefab(Path.MODEL + modelName);
            transform.addChild(thisModel.transform);
            // The next loadModel call searches for this fixed name to remove this instance.
            thisModel.name = "model";
            thisModel.transform.localPosition = Vector3.zero;
            model = thisModel.transform;
        }
    }
}
