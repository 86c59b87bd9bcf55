/*
 * Extension methods on Transform. They read single coordinates, manage children by index or name,
 * and convert points between local and world space. Removal goes through Object.Destroy, which
 * Unity carries out at the end of the frame. Until then, removed children still count in
 * childCount and can still be found. For this reason removeAllChild gathers its matches first and
 * destroys them afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using RenteTec.component;
using Object = UnityEngine.Object;

namespace RenteTec.@extension
{
    public static class TransformExtension
    {
        public static float getLocalX(this Transform transform)
        {
            return transform.localPosition.x;
        }
        public static float getLocalY(this Transform transform)
        {
            return transform.localPosition.y;
        }
        public static float getLocalZ(this Transform transform)
        {
            return transform.localPosition.z;
        }
        public static float getWorldX(this Transform transform)
        {
            return transform.position.x;
        }
        public static float getWorldY(this Transform transform)
        {
            return transform.position.y;
        }
        public static float getWorldZ(this Transform transform)
        {
            return transform.position.z;
        }


        


        public static Transform addChild(this Transform transform, Transform child)
        {
            // SetParent with its default keeps the child's world position and changes its local
            // values to match. The child is returned for chaining.
            child.SetParent(transform);
            return child;
        }

        /// <summary>
        /// Lists only direct children, in sibling order; grandchildren are not included.
        /// </summary>
        public static List<Transform> getAllChilds(this Transform transform)
        {
            var list = new List<Transform>();
            for (var i = 0; i < transform.getChildNum(); i++)
            {
                var child = transform.getChildAt(i);
                list.Add(child);
            }
            return list;
        }
        public static TransformPlus getTransformPlus(this Transform transform)
        {
            return transform.gameObject.getTransformPlus();
        }
        public static bool contains(this Transform transform, Transform child)
        {
            // IsChildOf is true for any deeper descendant and for the transform itself, not only
            // for direct children.
            return child.IsChildOf(transform);
        }
        public static Transform getChildByName(this Transform transform, string name)
        {
            // Find matches a direct child's name or a slash-separated path. On a miss it logs and
            // pauses, but still returns null.
            var find = transform.Find(name);
            DebugUtil.checkNull(find,"find child "+name+" failed");
            return find;
        }


        public static void removeChild(this Transform transform, Transform child)
        {
            // Destroys the child's whole game object, including its own children, at the end of
            // the frame.
            Object.Destroy(child.gameObject);
            
        }
        public static void removeChildByName(this Transform transform, string name)
        {
            var child = transform.getChildByName(name);
            // A missing name has already paused inside getChildByName; this check then skips the
            // destroy.
            if (child != null) Object.Destroy(child.gameObject);
            
        }

        public static int getChildNum(this Transform transform)
        {
            return transform.childCount;
        }
        
        public static Transform getChildAt(this Transform transform, int index)
        {
            return transform.GetChild(index);
        }

        /// <summary>
        /// The filter returns true for each child to remove. A null filter removes all direct
        /// children.
        /// </summary>
        public static void removeAllChild(this Transform transform, System.Func<Transform, bool> filter = null)
        {
            var list = new List<Transform>();
            for (int i = 0; i < transform.getChildNum(); i++)
            {
                var child = transform.getChildAt(i);
                if (filter != null)
                {
                    if (filter(child))
                    {
                        list.Add(child);
                    }
                }
                else
                {
                    list.Add(child);
                }
            }

            // Each collected child is destroyed once. Because destruction is deferred, the order
            // does not matter.
            while (list.Count>0)
            {
                Object.Destroy(list[0].gameObject);
                list.RemoveAt(0);
            }
        }

        public static int getChildIndex(this Transform transform, Transform child)
        {
            // Gives the child's position among the siblings under its current parent.
            return child.GetSiblingIndex();
        }

        public static Vector3 globalToLocal(this Transform transform,Vector3 vector3)
        {
           // Converts a world point into this transform's space, taking position, rotation and
           // scale into account; localToGlobal is the reverse. For example, with the transform at
           // (10,0,0), unrotated and at scale 1, world (12,0,0) becomes local (2,0,0).
           return transform.InverseTransformPoint(vector3);
        }
        public static Vector3 localToGlobal(this Transform transform,Vector3 vector3)
        {
           return transform.TransformPoint(vector3);
        }
    }
}
