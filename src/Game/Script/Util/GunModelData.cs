/*
 * Stores a gun model's muzzle transform and, once it is assigned, marks it with a red 0.02-radius
 * gizmo sphere.
 */
using UnityEngine;

namespace Game.Script.Util
{
    public class GunModelData : MonoBehaviour
    {
        public Transform muzzle;

        private void OnDrawGizmos()
        {
            if (muzzle)
            {
                Gizmos.color = Color.red;
                Gizmos.DrawSphere(muzzle.position, 0.02f);
            }
        }
    }
}
