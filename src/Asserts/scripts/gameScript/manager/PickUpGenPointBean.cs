/*
 * Serializable spawn spot: count pickups of genType are scattered within radius of point.
 */
using System;
using UnityEngine;

namespace Asserts.scripts.gameScript.manager
{
    [Serializable]
    public class PickUpGenPointBean
    {
        public int count;
        public GenType genType;

        public Transform point;
        public int radius;
    }
}
