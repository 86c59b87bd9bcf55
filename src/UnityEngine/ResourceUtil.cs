/*
 * Loads assets from Resources folders and instantiates prefabs at the world origin with no
 * rotation.
 */
namespace UnityEngine
{
    public class ResourceUtil
    {
        public static GameObject initPrefab(string resourceName)
        {
            Object resource = loadResource(resourceName);
            // A failed load gives null, which also fails this check, so a missing asset and a
            // non-GameObject asset both end in logAndPause and a null return.
            if (resource is GameObject)
            {
                return Object.Instantiate(resource as GameObject, Vector3.zero, Quaternion.identity) as GameObject;
            }
            DebugUtil.logAndPause("the loaded resource is not a prefab");
            return null;
        }

        public static Object loadResource(string resourcePath)
        {
            Object load = Resources.Load(resourcePath);
            DebugUtil.checkNull(load,"load resource "+resourcePath+" failed");
            return load;
        }
    }
}
