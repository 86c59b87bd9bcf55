/*
 * Turns its object each physics step by speed times direction degrees in local space; it does not
 * turn before init is called.
 */
using UnityEngine;

namespace DefaultNamespace
{
    public class SimpleRotate:MonoBehaviour
    {
        private int speed;
        private Vector3 direction;

        public void init(int speed, Vector3 direction)
        {
            this.speed = speed;
            this.direction = direction;
        }

        private void FixedUpdate()
        {
            transform.Rotate(speed* direction);
        }
    }
}
