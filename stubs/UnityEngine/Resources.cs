// Stand-in for Unity's Resources: Resources.Load(path) reads Resources/<path>.json beside the program into a
// prefab (tag, layer, active, position, rotation, scale, components with their fields, named children), or
// gives an AudioClip for a Resources/<path>.wav placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// A clip here carries only its name, while a Unity AudioClip also holds audio data such as its
    /// samples, length and channels.
    /// </summary>
    public class AudioClip : Object { }

    public static class Resources
    {
        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        private static Dictionary<string, Type> types;

        public static Object Load(string path)
        {
            if (loaded.TryGetValue(path, out var found)) return found;
            var file = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path);
            Object result = null;
            // Only .wav and .json files beside the program are looked for, whereas Unity's
            // Resources.Load loads any imported asset under a Resources folder.
            if (File.Exists(file + ".wav")) result = new AudioClip { name = System.IO.Path.GetFileName(path) };
            else if (File.Exists(file + ".json"))
            {
                using var doc = JsonDocument.Parse(File.ReadAllText(file + ".json"));
                var fields = new List<(object target, JsonElement values)>();
                var root = Build(doc.RootElement, System.IO.Path.GetFileName(path), fields);
                foreach (var (target, values) in fields) Fill(target, values, root);
                result = root;
            }

            return loaded[path] = result;
        }

        private static GameObject Build(JsonElement e, string name, List<(object, JsonElement)> fields)
        {
            var components = e.TryGetProperty("components", out var c) ? c.EnumerateObject().ToList() : new List<JsonProperty>();
            var go = new GameObject(name, components.Any(p => p.Name == "RectTransform"), false);
            if (e.TryGetProperty("tag", out var tag)) go.tag = tag.GetString();
            if (e.TryGetProperty("layer", out var layer)) go.layer = layer.GetInt32();
            if (e.TryGetProperty("active", out var active)) go.SetActive(active.GetBoolean());
            if (e.TryGetProperty("position", out var p)) go.transform.localPosition = (Vector3)Convert(p, typeof(Vector3), null);
            if (e.TryGetProperty("rotation", out var r)) go.transform.localEulerAngles = (Vector3)Convert(r, typeof(Vector3), null);
            if (e.TryGetProperty("scale", out var s)) go.transform.localScale = (Vector3)Convert(s, typeof(Vector3), null);
            foreach (var prop in components)
            {
                var type = FindType(prop.Name);
                fields.Add((type == typeof(RectTransform) ? go.transform : go.AddComponent(type), prop.Value));
            }

            if (e.TryGetProperty("children", out var children))
                foreach (var child in children.EnumerateObject())
                    Build(child.Value, child.Name, fields).transform.SetParent(go.transform, false);
            return go;
        }

        private static Type FindType(string name)
        {
            types ??= AppDomain.CurrentDomain.GetAssemblies().SelectMany(Types)
                .Where(t => typeof(Component).IsAssignableFrom(t)).GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());
            return types.TryGetValue(name, out var t) ? t : throw new InvalidDataException("unknown component " + name);
        }

        private static IEnumerable<Type> Types(Assembly a)
        {
            try
            {
                return a.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        private static void Fill(object target, JsonElement values, GameObject root)
        {
            foreach (var prop in values.EnumerateObject())
            {
                var field = Prefabs.SerializedFields(target.GetType()).FirstOrDefault(f => f.Name == prop.Name);
                if (field != null)
                {
                    field.SetValue(target, Convert(prop.Value, field.FieldType, root));
                    continue;
                }

                var property = target.GetType().GetProperty(prop.Name) ?? throw new InvalidDataException(target.GetType().Name + " has no " + prop.Name);
                property.SetValue(target, Convert(prop.Value, property.PropertyType, root));
            }
        }

        private static object Convert(JsonElement e, Type type, GameObject root)
        {
            if (type == typeof(Vector3) || type == typeof(Vector2) || type == typeof(Color))
            {
                var f = e.EnumerateArray().Select(v => v.GetSingle()).Concat(new[] { 0f, 0f, 1f }).ToArray();
                if (type == typeof(Vector2)) return new Vector2(f[0], f[1]);
                return type == typeof(Vector3) ? (object)new Vector3(f[0], f[1], f[2]) : new Color(f[0], f[1], f[2], f[3]);
            }

            if (type.IsEnum) return Enum.Parse(type, e.GetString());
            if (type == typeof(string)) return e.GetString();
            if (e.ValueKind == JsonValueKind.True || e.ValueKind == JsonValueKind.False) return e.GetBoolean();
            if (e.ValueKind == JsonValueKind.Number) return System.Convert.ChangeType(e.GetDouble(), type);
            if (e.ValueKind == JsonValueKind.String) return Reference(e.GetString(), type, root);
            if (type.IsArray || typeof(IList).IsAssignableFrom(type))
            {
                var itemType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var items = e.EnumerateArray().Select(i => Convert(i, itemType, root)).ToList();
                if (type.IsArray)
                {
                    var array = Array.CreateInstance(itemType, items.Count);
                    for (var i = 0; i < items.Count; i++) array.SetValue(items[i], i);
                    return array;
                }

                var list = (IList)Activator.CreateInstance(type);
                items.ForEach(i => list.Add(i));
                return list;
            }

            var value = RuntimeHelpers.GetUninitializedObject(type);
            Fill(value, e, root);
            return value;
        }

        /// <summary>"res:path" is another prefab; anything else is a path inside this one ("" for its root).</summary>
        private static object Reference(string path, Type type, GameObject root)
        {
            var go = path.StartsWith("res:") ? (GameObject)Load(path.Substring(4))
                : path == "" ? root : root.transform.Find(path)?.gameObject ?? throw new InvalidDataException("no child " + path);
            if (type == typeof(GameObject)) return go;
            return go.GetComponent(type);
        }
    }
}
