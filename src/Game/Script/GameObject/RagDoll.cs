/*
 * Lets a ragdoll take an impulse on its hip rigidbody and periodically passes its model to the
 * optimisation manager.
 */
namespace Game.Script.GameObject
{
    public class RagDoll : UnityEngine.MonoBehaviour
    {
        private readonly int detectTime = 10;
        private int detectTimeCache = 0;
        public UnityEngine.Transform hip;
        private UnityEngine.Transform model;

        void Start()
        {
            model = RenteTec.extension.TransformExtension.getChildByName(transform, "model");
        }

        public void addForce(UnityEngine.Vector3 force)
        {
            hip.GetComponent<UnityEngine.Rigidbody>().AddForce(force, UnityEngine.ForceMode.Impulse);
        }

        void FixedUpdate()
        {
            detectTimeCache++;
            // The counter must exceed 10, so notVisibleOpt runs on every 11th physics step, after
            // which the counter resets to 0.
            if (detectTimeCache > detectTime)
            {
                detectTimeCache = 0;
                gameScript.manager.GameManager.instance.OptManager.notVisibleOpt(model.transform, 200);
            }
        }
    }
}
