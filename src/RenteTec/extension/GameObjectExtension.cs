/*
 * Extension methods on game objects. They spawn a prefab at this object's position, add and fetch
 * components (pausing with an error on a miss), and get TransformPlus, adding it if absent. They
 * also schedule destruction through AutoDestroy and play a clip through an AudioSource that is
 * created on first use. The destroy and sound helpers return the same object so calls can be
 * chained.
 */
using Asserts.scripts;
using UnityEngine;
using RenteTec.component;

namespace RenteTec.@extension{
    public static class GameObjectExtension
    {
        public static GameObject initPrefabCurrentPosition(this GameObject gameObject,string pathName)
        {
           var pre= ResourceUtil.initPrefab(pathName);
           // Only the world position is copied to the new object, not rotation, scale or parent.
           pre.transform.position = gameObject.transform.position;
           return pre;
        }

        public static void addComponentEx<T>(this GameObject gameObject)where T:UnityEngine.Component
        {
            gameObject.AddComponent<T>();
        }

        public static T getComponentEx<T>(this GameObject gameObject) where T:UnityEngine.Component
        {
            var find = gameObject.GetComponent<T>();
            if (find == null)
            {
                Debug.LogError("find " + typeof(T).Name + " component failed!");
                Debug.Break();
            }

            return find;
        }

        /// <summary>
        /// TransformPlus is added on the first request, so later calls return that same instance.
        /// </summary>
        public static TransformPlus getTransformPlus(this GameObject gameObject)
        {
            if (gameObject.GetComponent<TransformPlus>()==null)
            {
                gameObject.AddComponent<TransformPlus>();
            }
            return gameObject.GetComponent<TransformPlus>();
        }

        /// <summary>
        /// Milliseconds are converted to seconds, so 2500 destroys the object after 2.5 seconds.
        /// </summary>
        public static GameObject destoryInMillseconds(this GameObject gameObject,int millseconds)
        {
            gameObject.AddComponent<RenteTec.Component.GameComponent.AutoDestroy>();
            gameObject.GetComponent<RenteTec.Component.GameComponent.AutoDestroy>().startCountdown(millseconds/1000f);
            return gameObject;
        }

        public static GameObject playSoundOnce(this GameObject gameObject, string pathName,float volume=1f,bool autoRestart=true)
        {
            // The 3D settings (a max distance of 500 and full spatial blend) are applied only when
            // this method adds the AudioSource, so a source that already exists keeps its own
            // settings.
            if (gameObject.GetComponent<AudioSource>()==null)
            {
                gameObject.AddComponent<AudioSource>();
                gameObject.getComponentEx<AudioSource>().maxDistance = 500;
                gameObject.getComponentEx<AudioSource>().spatialBlend = 1;
            }
            var clip = (AudioClip)ResourceUtil.loadResource(pathName);
            // Volume is set on the source itself, so it also applies to anything else that source
            // plays.
            gameObject.GetComponent<AudioSource>().volume = volume;

            // When autoRestart is true, the clip is layered on top of any current sound. When it
            // is false, the clip is skipped while the source reports isPlaying.
            if (autoRestart)
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(clip);
            }else if (!gameObject.GetComponent<AudioSource>().isPlaying)
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(clip);
            }
                
            
            return gameObject;
        }
    }
    
}
