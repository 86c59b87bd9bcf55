// Stand-in for Unity's physics, kept plain: colliders are world axis-aligned boxes or spheres, a Terrain is
// flat ground at its height, rigidbodies integrate gravity, forces and drag, and moving bodies get trigger and
// collision messages. Also CharacterController and a NavMeshAgent that walks straight to its destination.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Only Force and Impulse exist here, while Unity's ForceMode also has Acceleration and
    /// VelocityChange.
    /// </summary>
    public enum ForceMode { Force, Impulse }

    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        public Rigidbody attachedRigidbody => gameObject.GetComponentInParent<Rigidbody>();

        internal virtual Bounds bounds
        {
            get
            {
                var s = transform.lossyScale;
                return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
            }
        }

        internal Bounds Box(Vector3 center, Vector3 size)
        {
            var s = transform.lossyScale;
            return new Bounds(transform.TransformPoint(center), new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)));
        }

        internal virtual bool Contains(Vector3 p)
        {
            var b = bounds;
            return p.x > b.min.x && p.x < b.max.x && p.y > b.min.y && p.y < b.max.y && p.z > b.min.z && p.z < b.max.z;
        }

        /// <summary>Distance along the ray to this collider's surface, or -1.</summary>
        internal virtual float Cast(Ray ray)
        {
            var b = bounds;
            float near = 0, far = float.MaxValue;
            for (var i = 0; i < 3; i++)
            {
                if (Math.Abs(ray.direction[i]) < 1e-8f)
                {
                    if (ray.origin[i] < b.min[i] || ray.origin[i] > b.max[i]) return -1;
                    continue;
                }

                var t1 = (b.min[i] - ray.origin[i]) / ray.direction[i];
                var t2 = (b.max[i] - ray.origin[i]) / ray.direction[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }

            return near <= far ? near : -1;
        }

        internal virtual bool Overlaps(Collider other, float margin)
        {
            if (other is Terrain || other is SphereCollider) return other.Overlaps(this, margin);
            Bounds a = bounds, b = other.bounds;
            for (var i = 0; i < 3; i++)
                if (a.max[i] + margin < b.min[i] || b.max[i] + margin < a.min[i]) return false;
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal override Bounds bounds => Box(center, size);
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;

        private float worldRadius
        {
            get
            {
                var s = transform.lossyScale;
                return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            }
        }

        internal override Bounds bounds => new Bounds(transform.TransformPoint(center), Vector3.one * 2 * worldRadius);
        internal override bool Contains(Vector3 p) => Vector3.Distance(p, bounds.center) < worldRadius;

        internal override float Cast(Ray ray)
        {
            var oc = ray.origin - bounds.center;
            var b = Vector3.Dot(oc, ray.direction);
            var disc = b * b - (oc.sqrMagnitude - worldRadius * worldRadius);
            if (disc < 0) return -1;
            var t = -b - (float)Math.Sqrt(disc);
            return t >= 0 ? t : -1;
        }

        internal override bool Overlaps(Collider other, float margin)
        {
            if (other is Terrain) return other.Overlaps(this, margin);
            var c = bounds.center;
            var ob = other.bounds;
            var closest = Vector3.Min(Vector3.Max(c, ob.min), ob.max);
            var reach = worldRadius + margin + (other is SphereCollider s ? s.worldRadius : 0);
            return Vector3.Distance(other is SphereCollider ? ob.center : closest, c) <= reach;
        }
    }

    /// <summary>Flat ground at the object's height, endless to every side.</summary>
    public class Terrain : Collider
    {
        public TerrainData terrainData;
        /// <summary>
        /// The terrain's height data is ignored here, so the ground is flat at the object's y.
        /// Unity's Terrain follows the heights stored in its TerrainData.
        /// </summary>
        internal float height => transform.position.y;
        internal override Bounds bounds => new Bounds(new Vector3(0, height - 5000, 0), new Vector3(1e9f, 10000, 1e9f));
        internal override bool Contains(Vector3 p) => p.y < height;

        internal override float Cast(Ray ray) =>
            ray.origin.y >= height && ray.direction.y < 0 ? (ray.origin.y - height) / -ray.direction.y : -1;

        internal override bool Overlaps(Collider other, float margin) => !(other is Terrain) && other.bounds.min.y < height + margin;
    }

    public class TerrainData : Object
    {
        public int detailWidth;
        public int detailHeight;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;

        public Transform transform => collider ? (collider.attachedRigidbody ? collider.attachedRigidbody.transform : collider.transform) : null;
    }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    public class Collision
    {
        public Collider collider;
        public ContactPoint[] contacts;
        public GameObject gameObject => collider.gameObject;
    }

    public class ControllerColliderHit
    {
        public Collider collider;
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public bool isKinematic;
        public float mass = 1;
        public float drag;
        /// <summary>
        /// This stub never rotates bodies, so angularDrag has no effect, unlike Unity.
        /// </summary>
        public float angularDrag = 0.05f;
        public Vector3 velocity;
        internal Vector3 force;

        public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force)
        {
            if (mode == ForceMode.Impulse) velocity += f / mass;
            else force += f / mass;
        }
    }

    public class CharacterController : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2;
        public bool isGrounded { get; private set; }
        /// <summary>
        /// This value is fixed here, whereas Unity's CharacterController.stepOffset is a settable
        /// property.
        /// </summary>
        private const float stepOffset = 0.3f; // Unity's default

        /// <summary>
        /// The capsule is treated as an axis-aligned box here, unlike Unity's rounded capsule.
        /// </summary>
        internal override Bounds bounds => Box(center, new Vector3(radius * 2, height, radius * 2));

        /// <summary>Moves axis by axis; solid colliders block the way, one below is landed on, and one no higher than the step offset above the feet is stepped onto.</summary>
        public void Move(Vector3 motion)
        {
            var hits = new List<Collider>();
            for (var axis = 0; axis < 3; axis++)
            {
                if (motion[axis] == 0) continue;
                var before = bounds;
                var overlapped = Physics.Blocking(this);
                var pos = transform.position;
                pos[axis] += motion[axis];
                transform.position = pos;
                foreach (var other in Physics.Blocking(this))
                {
                    var top = other.bounds.max.y;
                    var landing = axis == 1 && motion.y < 0 && top <= before.min.y + 0.05f;
                    var step = axis != 1 && top <= before.min.y + stepOffset;
                    if (!landing && overlapped.Contains(other)) continue;
                    hits.Add(other);
                    pos = transform.position;
                    if (landing || step) pos.y += top - bounds.min.y;
                    else pos[axis] -= motion[axis];
                    transform.position = pos;
                }
            }

            isGrounded = Physics.Blocking(this, 0.02f).Any(o => o.bounds.max.y <= bounds.min.y + 0.03f);
            foreach (var other in hits.Distinct())
                Engine.Send(gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = other });
        }
    }

    /// <summary>Walks its object straight toward the destination at its speed, keeping its height.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        private Vector3? destination;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            // This always returns true here, while Unity returns false when the destination cannot
            // be requested, for example when the agent is not on a NavMesh.
            return true;
        }

        internal void Walk(float dt)
        {
            if (!enabled || destination == null) return;
            var to = destination.Value - transform.position;
            to.y = 0;
            transform.position += to.magnitude <= speed * dt ? to : to.normalized * speed * dt;
        }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        internal static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        private static IEnumerable<Collider> All =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Collider>()).Where(c => c.enabled).ToList();

        /// <summary>The Rigidbody or CharacterController object a collider moves with, or null.</summary>
        private static Transform Body(Collider c)
        {
            if (c is CharacterController) return c.transform;
            var rb = c.attachedRigidbody;
            return rb ? rb.transform : null;
        }

        private static Transform Root(Transform t) => t.parent is null ? t : Root(t.parent);
        private static bool Related(Collider a, Collider b) => Root(a.transform) == Root(b.transform);

        internal static List<Collider> Blocking(Collider self, float margin = 0) =>
            All.Where(o => !o.isTrigger && !Related(o, self) && o.Overlaps(self, margin)).ToList();

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity,
            int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            var ray = new Ray(origin, direction);
            hitInfo = new RaycastHit { distance = float.MaxValue };
            foreach (var c in All)
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                if (c.isTrigger && queryTriggerInteraction == QueryTriggerInteraction.Ignore) continue;
                if (c.Contains(origin)) continue;
                var d = c.Cast(ray);
                if (d >= 0 && d <= maxDistance && d < hitInfo.distance)
                    hitInfo = new RaycastHit { collider = c, distance = d, point = ray.origin + ray.direction * d };
            }

            return hitInfo.collider != null;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity,
            int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) =>
            Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);

        /// <summary>One fixed step: navigation, rigidbodies, then trigger and collision messages.</summary>
        internal static void Step()
        {
            var dt = Time.deltaTime;
            foreach (var agent in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<NavMeshAgent>()).ToList())
                agent.Walk(dt);
            var colliders = All;
            foreach (var rb in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Rigidbody>()).ToList())
            {
                if (rb.isKinematic) continue;
                rb.velocity += ((rb.useGravity ? gravity : Vector3.zero) + rb.force) * dt;
                rb.velocity *= 1 / (1 + rb.drag * dt);
                rb.force = Vector3.zero;
                rb.transform.position += rb.velocity * dt;
                // A dynamic body is only resolved while falling: it is lifted onto a static or
                // kinematic collider and its velocity is zeroed. Unity also separates bodies
                // sideways and resolves contacts between dynamic bodies.
                foreach (var own in colliders.Where(c => !c.isTrigger && Body(c) == rb.transform))
                foreach (var other in colliders.Where(o => !o.isTrigger && (Body(o) is null || o.attachedRigidbody is { isKinematic: true }) && !Related(o, own) && o.Overlaps(own, 0)))
                    if (rb.velocity.y < 0)
                    {
                        var top = other is Terrain t ? t.height : other.bounds.max.y;
                        rb.transform.position += Vector3.up * (top - own.bounds.min.y);
                        rb.velocity = Vector3.zero;
                    }
            }

            var now = new HashSet<(Collider, Collider)>();
            colliders = All;
            foreach (var a in colliders.Where(c => Body(c) != null))
            foreach (var b in colliders)
            {
                if (a == b || Related(a, b) || (Body(b) != null && now.Contains((b, a))) || !a.Overlaps(b, 0.02f)) continue;
                now.Add((a, b));
                var trigger = a.isTrigger || b.isTrigger;
                var fresh = !contacts.Contains((a, b)) && !contacts.Contains((b, a));
                // Solid contacts get only OnCollisionEnter here, while Unity also sends
                // OnCollisionStay and OnCollisionExit.
                if (trigger) Notify(a, b, fresh ? "OnTriggerEnter" : "OnTriggerStay", c => c);
                else if (fresh) Notify(a, b, "OnCollisionEnter", c => new Collision { collider = c, contacts = new[] { new ContactPoint { point = Contact(a, b) } } });
            }

            foreach (var (a, b) in contacts.Except(now).ToList())
                if (a && b && (a.isTrigger || b.isTrigger)) Notify(a, b, "OnTriggerExit", c => c);
            contacts.Clear();
            contacts.UnionWith(now);
        }

        private static Vector3 Contact(Collider a, Collider b)
        {
            var p = a.bounds.center;
            var ob = b.bounds;
            var point = Vector3.Min(Vector3.Max(p, ob.min), ob.max);
            if (b is Terrain t) point.y = t.height;
            return point;
        }

        /// <summary>Each side hears of the other, on its own object and on the body it moves with.</summary>
        private static void Notify(Collider a, Collider b, string message, Func<Collider, object> arg)
        {
            foreach (var (self, other) in new[] { (a, b), (b, a) })
            {
                Engine.Send(self.gameObject, message, arg(other));
                var body = Body(self);
                if (body && body != self.transform) Engine.Send(body.gameObject, message, arg(other));
            }
        }
    }
}
