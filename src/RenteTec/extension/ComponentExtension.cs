/*
 * Extension methods on Unity behaviours that forward to the behaviour's game object. They add and
 * fetch components, get the shared TransformPlus, and run an action after a delay through a
 * coroutine started on the behaviour.
 */
using System;
using System.Collections;
using Asserts.scripts;
using UnityEngine;
using RenteTec;
using RenteTec.component;

namespace RenteTec.@extension
{
    public static class ComponentExtension
    {
        public static void addComponentEx<T>(this Behaviour component) where T:UnityEngine.Component
        {
            component.gameObject.AddComponent<T>();
        }

        /// <summary>
        /// A missing component is logged and the editor is paused, but null is still returned to
        /// the caller.
        /// </summary>
        public static T getComponentEx<T>(this Behaviour component) where T:UnityEngine.Component
        {
            var find = component.gameObject.GetComponent<T>();
            if (find == null)
            {
                Debug.LogError("find " + typeof(T).Name + " component failed!");
                Debug.Break();
            }

            return find;
        }

        public static void delayRecall(this MonoBehaviour component,int delayInMillSecond,Action action)
        {
            component.StartCoroutine(_delayRecall(component,delayInMillSecond, action));
        }
        /// <summary>
        /// Milliseconds are converted to seconds, so 1500 waits 1.5 seconds. The action is skipped
        /// if the object is deactivated or destroyed first, because that stops the coroutine.
        /// </summary>
        static IEnumerator _delayRecall(this MonoBehaviour component, int delayInMillSecond, Action action)
        {
            yield return new WaitForSeconds(delayInMillSecond/1000f);
            action();
        }

        public static TransformPlus getTransformPlus(this Behaviour component)
        {
            return component.gameObject.getTransformPlus();
        }
    }
}
