/*
 * Wraps Unity physics raycasts that ignore trigger colliders and use the default layer mask.
 * rayCast packs the outcome into a RayCastResult, whose end point is either the point struck or
 * the far end of the ray. The two canRayLink overloads report whether the first collider struck
 * belongs to a given transform.
 */
using UnityEngine;
using Object = UnityEngine.Object;

namespace Asserts.scripts.RenteTec.util
{
    /// <summary>
    /// Read-only outcome of one rayCast; on a miss, info holds the default RaycastHit left by
    /// Physics.Raycast.
    /// </summary>
    public class RayCastResult
    {
        public RayCastResult(bool hit, Vector3 endPoint, RaycastHit info)
        {
            this.hit = hit;
            this.endPoint = endPoint;
            this.info = info;
        }

        public bool hit { get; private set; }

        public Vector3 endPoint { get; private set; }

        public RaycastHit info { get; private set; }
    }

    public static class RayUtil
    {
        public static RayCastResult rayCast(Ray ray, int range)
        {
            bool hit;
            RaycastHit rayInfo;
            Vector3 endPoint;
            if (Physics.Raycast(ray, out rayInfo, range, Physics.DefaultRaycastLayers, QueryTriggerInteraction.Ignore))
            {
                endPoint = rayInfo.point;
                hit = true;
            }
            else
            {
                // A miss still yields a usable end point range units out, since a Ray's direction
                // is unit length: origin (0,0,0), direction (0,0,1) and range 50 give (0,0,50).
                endPoint = ray.origin + ray.direction * range;
                hit = false;
            }
            return new RayCastResult(hit, endPoint, rayInfo);
        }

        /// <summary>
        /// 从物体o1cast到o2，判断是否可以连通
        /// </summary>
        public static bool canRayLink(Transform o1, Transform o2, float length)
        {
            RaycastHit info;
            Vector3 deltaPos = o2.transform.position - o1.transform.position;
            Vector3 normalized = deltaPos.normalized;
            if (Physics.Raycast(o1.transform.position, normalized, out info, length, Physics.DefaultRaycastLayers, QueryTriggerInteraction.Ignore))
            {
                // Only an exact transform match counts, so false comes back for a hit on a child
                // collider of o2, for anything lying in front of it, or when o2 lies beyond
                // length.
                if (info.collider.transform == o2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 从物体p1cast点p2，判断是否可以连通
        /// </summary>
        public static bool canRayLink(this Vector3 p1, Vector3 p2, Transform target, float length)
        {
            RaycastHit info;
            Vector3 normalized = (p2 - p1).normalized;
            bool ray = Physics.Raycast(p1, normalized, out info, length, Physics.DefaultRaycastLayers, QueryTriggerInteraction.Ignore);
            if (ray)
            {
                // Debug lines last five seconds: magenta up to the point struck, or green toward
                // the target when nothing was hit.
                Debug.DrawLine(p1, info.point, Color.magenta, 5);
                if (info.collider.transform == target)
                {
                    return true;
                }
            }
            else
            {
                Debug.DrawLine(p1,target.transform.position,Color.green,5);
            }
            return false;
        }
    }
}
