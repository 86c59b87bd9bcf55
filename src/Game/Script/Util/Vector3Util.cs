/*
 * Vector helpers: a position difference and random Euler angles.
 */
using UnityEngine;

namespace Game.Script.Util
{
    public static class Vector3Util
    {
        public static Vector3 Distance(Transform g1,Transform g2)
        {
            return g1.position - g2.transform.position;
        }

        public static Vector3 randomRotation()
        {
            // Integer Random.Range excludes its upper bound, so each component is a whole number
            // from -360 to 359.
            int x = Random.Range(-360, 360);
            int y = Random.Range(-360, 360);
            int z = Random.Range(-360, 360);
            return new Vector3(x,y,z);
        }
    }
}
