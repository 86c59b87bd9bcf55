/*
 * Scene helpers. They remove an object named EditorOnly, find an object by name with an error
 * pause on a miss, and spawn a prefab or primitive at a position, with optional destruction after
 * a delay.
 */
using Game.Script.Util;
using UnityEngine;
using RenteTec;
using RenteTec.@extension;

namespace UnityEngine{
    public static class GameUtil{
        public static void removeEditorOnly()
        {
            var gameObject = GameObject.Find("EditorOnly");
            // The implicit bool test is false both when Find returns null and when the object has
            // been destroyed.
            if (gameObject)
            {
                Object.Destroy(gameObject);
            }
        }
        
        public static GameObject findOrError(string name)
        {
            var gameObject = GameObject.Find(name);
            if (!gameObject)
            {
                DebugUtil.logAndPause("find gameobject with "+name+" failed");
            }

            return gameObject;
        }

        /// <summary>
        /// time is in milliseconds; -1 keeps the object, and createObj passes exactly that.
        /// </summary>
        public static GameObject createAutoDestroyObj(Vector3 position, string resourcePath, int time)
        {
            var init = ResourceUtil.initPrefab(resourcePath);
            init.transform.position = position;
            if (time!=-1)
            {
                init.destoryInMillseconds(time);
            }

            return init;
        }
        
        public static GameObject createPrimitive(PrimitiveType type,Vector3 position)
        {
            // The new primitive comes with Unity's default mesh and collider for its type.
            var t    = GameObject.CreatePrimitive(type);
            t.transform.position = position;
            return t;
        }
        
        public static GameObject createObj(Vector3 position,string resourcePath)
        {
            return createAutoDestroyObj(position,resourcePath,-1);
        }
    }
}
