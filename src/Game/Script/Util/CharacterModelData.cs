/*
 * Holds a character model's left and right weapon attach transforms and, in the Scene view, marks
 * both with red 0.05-radius spheres, but only when both are assigned.
 */
using UnityEngine;

namespace Game.Script.Util
{
    public class CharacterModelData : MonoBehaviour
    {
        public Transform leftWeaponShowPoint;
        public Transform rightWeaponShowPoint;

        private void OnDrawGizmos()
        {
            if (leftWeaponShowPoint && rightWeaponShowPoint)
            {
                Gizmos.color = Color.red;
                Gizmos.DrawSphere(leftWeaponShowPoint.position, 0.05f);
                Gizmos.DrawSphere(rightWeaponShowPoint.position, 0.05f);
            }
        }
    }
}
