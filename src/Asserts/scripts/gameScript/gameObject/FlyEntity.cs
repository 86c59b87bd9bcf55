/*
 * Pulls an airborne object down: at start it finds its model child, tags itself as an air entity
 * and, in quick-drop debug mode, raises the drop force 25-fold, from 3 to 75; each physics step
 * then pushes its Rigidbody down by that force.
 */
using UnityEngine;
using RenteTec.@extension;

namespace Asserts.scripts.gameScript.gameObject
{
    public class FlyEntity : MonoBehaviour
    {
        protected Transform model;
        protected float maxSpeed = 3;
        protected float inAirdropASpeed = 3;
        protected float inAirmoveASpeed = 25;

        protected virtual void Start()
        {
            model = transform.getChildByName("model");
            tag = Game.Script.Config.Tag.AIR_ENTITY;
            if (global::gameScript.manager.GameManager.instance.DebugManager.quickDropMode)
            {
                inAirdropASpeed *= 25;
            }
        }

        protected virtual void FixedUpdate()
        {
            GetComponent<Rigidbody>().AddForce(Vector3.down * inAirdropASpeed);
        }

        void OnDrawGizmos()
        {
            Gizmos.color = Color.yellow;
            Gizmos.DrawSphere(transform.position, 5);
        }
    }
}
