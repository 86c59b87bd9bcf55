// Stand-in for Unity's object model: Object (with Unity's null rule), GameObject, Component, Behaviour,
// MonoBehaviour, Transform and RectTransform, with a real hierarchy and Instantiate as a fresh copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Object
    {
        internal bool destroyed;
        private string objectName = "";

        public virtual string name
        {
            get => objectName;
            set => objectName = value;
        }

        public static bool operator ==(Object a, Object b)
        {
            var aNull = a is null || a.destroyed;
            var bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public override bool Equals(object o) => o is Object other ? this == other : o is null && destroyed;
        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name;

        /// <summary>Takes effect at the end of the frame, or once <paramref name="t"/> seconds have passed.</summary>
        public static void Destroy(Object obj, float t = 0)
        {
            if (obj) Engine.pendingDestroys.Add((obj, Time.time + Math.Max(t, 0)));
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            var source = original as GameObject ?? (original as Component)?.gameObject;
            var copy = Prefabs.Clone(source);
            if (original is GameObject) return copy as T;
            return copy.GetComponent(original.GetType()) as T;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = Instantiate(original);
            var t = copy is GameObject g ? g.transform : ((Component)copy).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }

        internal virtual void DestroyNow() => destroyed = true;
    }

    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool activeValue = true;

        public GameObject(string name) : this(name, false, true) { }

        internal GameObject(string name, bool rect, bool inScene)
        {
            this.name = name;
            var t = rect ? new RectTransform() : new Transform();
            t.gameObject = this;
            components.Add(t);
            transform = t;
            if (inScene) Engine.objects.Add(this);
        }

        public Transform transform { get; internal set; }
        public string tag = "Untagged";
        public int layer;
        public GameObject gameObject => this;

        public bool activeSelf => activeValue;
        public bool activeInHierarchy => activeValue && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public bool active
        {
            get => activeInHierarchy;
            set => SetActive(value);
        }

        /// <summary>
        /// Only sets the flag: unlike Unity, this call runs no OnEnable or OnDisable on the
        /// object's components.
        /// </summary>
        public void SetActive(bool value) => activeValue = value;
        public bool CompareTag(string t) => tag == t;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            // This method itself calls no Awake or OnEnable on the new component, unlike Unity,
            // where AddComponent runs Awake at once. It also adds a second Transform if asked,
            // which Unity refuses.
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();

        internal T GetComponentInParent<T>() where T : Component
        {
            for (var t = transform; !(t is null); t = t.parent)
            {
                var c = t.gameObject.GetComponent<T>();
                if (c) return c;
            }

            return null;
        }

        /// <summary>Active objects only; a name with '/' is followed as a path from an object of the first name.</summary>
        public static GameObject Find(string name)
        {
            var parts = name.Split('/');
            foreach (var go in Engine.objects.ToList())
            {
                if (go.destroyed || go.name != parts[0] || !go.activeInHierarchy) continue;
                var t = go.transform;
                for (var i = 1; i < parts.Length && !(t is null); i++)
                    t = t.children.FirstOrDefault(c => c.name == parts[i] && c.gameObject.activeSelf);
                if (!(t is null)) return t.gameObject;
            }

            return null;
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var go = new GameObject(type.ToString());
            // Every shape other than a sphere gets a BoxCollider and no MeshFilter here. In Unity,
            // a capsule or cylinder gets a CapsuleCollider, a plane or quad gets a MeshCollider,
            // and each primitive has a MeshFilter.
            if (type == PrimitiveType.Sphere) go.AddComponent<SphereCollider>();
            else go.AddComponent<BoxCollider>();
            go.AddComponent<MeshRenderer>();
            return go;
        }

        internal override void DestroyNow()
        {
            foreach (var child in transform.children.ToList()) child.gameObject.DestroyNow();
            foreach (var c in components) c.destroyed = true;
            transform.parent?.children.Remove(transform);
            Engine.objects.Remove(this);
            destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public bool CompareTag(string t) => gameObject.tag == t;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();

        internal override void DestroyNow()
        {
            gameObject.components.Remove(this);
            destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field in this stub: setting it runs no OnEnable or OnDisable, unlike Unity's
        /// enabled property.
        /// </summary>
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { owner = this, routine = routine };
            if (Engine.Advance(co)) Engine.coroutines.Add(co);
            return co;
        }
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentValue;

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get => parentValue;
            set => SetParent(value);
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public int GetSiblingIndex() => parentValue?.children.IndexOf(this) ?? 0;

        public Vector3 lossyScale => parentValue is null ? localScale : Vector3.Scale(parentValue.lossyScale, localScale);

        public Vector3 position
        {
            get => parentValue is null ? localPosition : parentValue.TransformPoint(localPosition);
            set => localPosition = parentValue is null ? value : parentValue.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentValue is null ? localRotation : parentValue.rotation * localRotation;
            set => localRotation = parentValue is null ? value : Quaternion.Inverse(parentValue.rotation) * value;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        public Vector3 localEulerAngles
        {
            get => localRotation.eulerAngles;
            set => localRotation = Quaternion.Euler(value);
        }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            var pos = position;
            var rot = rotation;
            var scale = lossyScale;
            parentValue?.children.Remove(this);
            parentValue = newParent;
            newParent?.children.Add(this);
            if (!worldPositionStays) return;
            position = pos;
            rotation = rot;
            var ps = newParent is null ? Vector3.one : newParent.lossyScale;
            localScale = new Vector3(Divide(scale.x, ps.x), Divide(scale.y, ps.y), Divide(scale.z, ps.z));
        }

        private static float Divide(float a, float b) => b == 0 ? 0 : a / b;

        /// <summary>Searches children by name or by an a/b/c path, inactive ones too.</summary>
        public Transform Find(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t is null) return null;
            }

            return t;
        }

        public bool IsChildOf(Transform p)
        {
            for (var t = this; !(t is null); t = t.parentValue)
                if (ReferenceEquals(t, p)) return true;
            return false;
        }

        public Vector3 TransformDirection(Vector3 v) => rotation * v;
        public Vector3 TransformPoint(Vector3 p) => rotation * Vector3.Scale(lossyScale, p) + position;

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var s = lossyScale;
            var v = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(Divide(v.x, s.x), Divide(v.y, s.y), Divide(v.z, s.z));
        }

        public void Translate(Vector3 v, Space relativeTo = Space.Self) =>
            position += relativeTo == Space.Self ? TransformDirection(v) : v;

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) => Turn(Quaternion.Euler(eulers), relativeTo);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

        public void Rotate(Vector3 axis, float angle, Space relativeTo = Space.Self) =>
            Turn(Quaternion.AngleAxis(angle, axis), relativeTo);

        private void Turn(Quaternion q, Space relativeTo)
        {
            if (relativeTo == Space.Self) localRotation = localRotation * q;
            else rotation = q * rotation;
        }

        public void LookAt(Transform target) => LookAt(target.position);
        public void LookAt(Vector3 point) => rotation = Quaternion.LookRotation(point - position, Vector3.up);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        /// <summary>
        /// Always centred on the pivot with size sizeDelta, as if the pivot were (0.5, 0.5) and the
        /// anchors met at one point. In Unity, rect depends on the pivot and, when the anchors are
        /// apart, on the parent's size. For example, sizeDelta (100, 40) gives x -50, y -20, width
        /// 100, height 40.
        /// </summary>
        public Rect rect => new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);
    }

    /// <summary>Fresh copies of prefabs: objects, components and their serialized fields, references inside the copy remapped.</summary>
    internal static class Prefabs
    {
        internal static GameObject Clone(GameObject source)
        {
            var map = new Dictionary<Object, Object>();
            var copy = CloneTree(source, map, true);
            foreach (var pair in map.ToList())
                if (pair.Key is Component from && !(from is Transform && !(from is RectTransform)))
                    CopyFields(from, (Component)pair.Value, map);
            return copy;
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, bool root)
        {
            var go = new GameObject(root ? source.name + "(Clone)" : source.name, source.transform is RectTransform, true)
                { tag = source.tag, layer = source.layer };
            go.SetActive(source.activeSelf);
            var t = go.transform;
            t.localPosition = source.transform.localPosition;
            t.localRotation = source.transform.localRotation;
            t.localScale = source.transform.localScale;
            map[source] = go;
            map[source.transform] = t;
            foreach (var c in source.components.Skip(1))
                map[c] = go.AddComponent(c.GetType());
            foreach (var child in source.transform.children)
                CloneTree(child.gameObject, map, false).transform.SetParent(t, false);
            return go;
        }

        /// <summary>
        /// Yields public or [SerializeField] instance fields that are not readonly, from the type
        /// and each base type below Component. Unlike Unity, a public field marked [NonSerialized]
        /// is still yielded and copied by Instantiate.
        /// </summary>
        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField))))
                        yield return f;
        }

        private static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            foreach (var f in SerializedFields(from.GetType()))
                if (IsSerialized(f.FieldType))
                    f.SetValue(to, CloneValue(f.GetValue(from), map));
        }

        private static bool IsSerialized(Type t) =>
            t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsArray ||
            (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) || t.IsDefined(typeof(SerializableAttribute), false);

        private static object CloneValue(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var mapped) ? mapped : o;
                case string _: return value;
                case Array a:
                    var array = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (var i = 0; i < a.Length; i++) array.SetValue(CloneValue(a.GetValue(i), map), i);
                    return array;
                case IList list:
                    var copy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list) copy.Add(CloneValue(item, map));
                    return copy;
            }

            if (value.GetType().IsValueType) return value;
            var clone = RuntimeHelpers.GetUninitializedObject(value.GetType());
            CopyFields(value, clone, map);
            return clone;
        }
    }
}
