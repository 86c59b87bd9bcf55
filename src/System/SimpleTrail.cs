/*
 * An effect object aimed at a target point that destroys itself 10 seconds after Start. Setting
 * target records the current distance to it, so the object must be positioned before target is
 * set.
 */
using System;
using Game.Script.Util;
using UnityEngine;
using Object = UnityEngine.Object;

namespace System
{
    public class SimpleTrail : MonoBehaviour
    {
        private Vector3 _target;
        private bool destroy;
        /// <summary>
        /// Keeps the first nonzero MathUtil.ZFValue result for the distance change since target was
        /// set. 0 means none has been seen yet.
        /// </summary>
        private int firstZF;
        private float startDistance;

        public Vector3 target
        {
            get => _target;
            set
            {
                _target = value;
                startDistance = (target - transform.position).magnitude;
            }
        }

        private void Start()
        {
            Destroy(gameObject, 10f);
        }

        private void FixedUpdate()
        {
            var distanceToTarget = Vector3.Distance(transform.position, target);
            var res = MathUtil.ZFValue(distanceToTarget - startDistance);
            if (res != 0)
            {
                if (firstZF == 0)
                    firstZF = res;
                else if (res != firstZF) return;
            }
        }

        private void destroySelf()
        {
            // GetComponent finds no Rigidbody without one on this object, so it must be present.
            // The velocity is zeroed for the 3 seconds before removal.
            Destroy(gameObject, 3f);
            GetComponent<Rigidbody>().velocity = Vector3.zero;
        }
    }
}
