/*
 * A component that wraps its object's Transform with single-axis getters and setters for rotation,
 * position and scale, plus size accessors read from the Renderer bounds. Each single-axis position
 * or scale setter copies the whole vector, changes one coordinate and writes the vector back,
 * because Vector3 is a struct and the property returns a copy. Rotation setters turn by the
 * difference from the current Euler angle instead of assigning it. Size setters rescale in
 * proportion to the current rendered size.
 */
using UnityEngine;

namespace RenteTec.component
{
    public class TransformPlus:MonoBehaviour
    {
        public float localRY
        {
            get => transform.localEulerAngles.y;
            set
            {
                // The delta is target minus current and is applied through Rotate in local space.
                // For example, a current 30 and target 90 give 60, which turns to 90.
                transform.Rotate(new Vector3(0, value - localRY, 0));
            }
        }
        /// <summary>
        /// Same delta approach as localRY. Angles read back in the range 0 to 360, so a target of
        /// -10 from 350 gives a delta of -360, a full turn that ends at the same orientation.
        /// </summary>
        public float localRX
        {
            get => transform.localEulerAngles.x;
            set
            {
                transform.Rotate(new Vector3(value - localRX, 0, 0));
            }
        }
        public float localRZ
        {
            get => transform.localEulerAngles.z;
            set
            {
                transform.Rotate(new Vector3(0, 0, value - localRZ));
            }
        }



        /// <summary>
        /// Changes only the world height and keeps world x and z as they are.
        /// </summary>
        public float worldY
        {
            get => worldPosition.y;
            set
            {
                var worldPos = worldPosition;
                worldPos.y = value;
                worldPosition = worldPos;
            }
        }
        /// <summary>
        /// These three pass-throughs are what the single-axis accessors below use for their
        /// copy-and-write steps.
        /// </summary>
        public Vector3 localScale
        {
            get => transform.localScale;
            set => transform.localScale = value;
        }
        public Vector3 localPosition
        {
            get => transform.localPosition;
            set => transform.localPosition = value;
        }
        public Vector3 worldPosition
        {
            get => transform.position;
            set => transform.position = value;
        }
        /// <summary>
        /// Bounds are world-space and already include the current scale. Dividing the target by
        /// them gives a ratio that multiplies the current scale. For example, width 2 at scale.x 3
        /// with target 4 sets scale.x to 6.
        /// </summary>
        public float width { 
            // The Renderer is fetched on every read and must be on this object itself. Because it
            // is the divisor in the setter, the current size must be nonzero.
            get => gameObject.GetComponent<Renderer>().bounds.size.x;
            set {
                var preWidth = width;
                var scale = transform.localScale;
                scale.x *= value / preWidth;
                transform.localScale = scale;
            }
        }
        /// <summary>
        /// The same proportional rescale as width, applied to the y size of the bounds and the y
        /// scale.
        /// </summary>
        public float thickness { 
            get => gameObject.GetComponent<Renderer>().bounds.size.y;
            set {
                var pre = thickness;
                var scale = transform.localScale;
                scale.y *= value / pre;
                transform.localScale = scale;
            }
        }
        /// <summary>
        /// Works on the z size of the bounds and the z scale, since y is used by thickness.
        /// </summary>
        public float height { 
            get => gameObject.GetComponent<Renderer>().bounds.size.z;
            set {
                var pre = height;
                var scale = transform.localScale;
                scale.z *= value / pre;
                transform.localScale = scale;
            }
        }

        /// <summary>
        /// Valid only when the object has a parent, because transform.parent is null on a root
        /// object.
        /// </summary>
        public GameObject parent => transform.parent.gameObject;
        /// <summary>
        /// The local position axes are set to absolute values, relative to the parent.
        /// </summary>
        public float localX {
            get => localPosition.x;
            set
            {
                var localPos = localPosition;
                localPos.x = value;
                localPosition = localPos;
            }
        }
        public float localZ {
            get => localPosition.z;
            set
            {
                var localPos = localPosition;
                localPos.z = value;
                localPosition = localPos;
            }
        }
        public float localY {
            get => localPosition.y;
            set
            {
                var localPos = localPosition;
                localPos.y = value;
                localPosition = localPos;
            }
        }
        /// <summary>
        /// Sets one scale axis to an absolute value. This differs from width, thickness and height,
        /// which multiply the scale by a ratio of rendered sizes.
        /// </summary>
        public float localScaleY
        {
            get => transform.localScale.y;
            set
            {
                var ls = localScale;
                ls.y = value;
                localScale = ls;
            }
        }
        public float localScaleX
        {
            get => transform.localScale.x;
            set
            {
                var ls = localScale;
                ls.x = value;
                localScale = ls;
            }
        }
        public float localScaleZ
        {
            get => transform.localScale.z;
            set
            {
                var ls = localScale;
                ls.z = value;
                localScale = ls;
            }
        }

    }
}
