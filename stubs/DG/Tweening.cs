// Stand-in for DOTween: float, position, scale and colour tweens that advance each frame by Time.deltaTime
// and call OnComplete at their end; a tween whose target is destroyed is dropped.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace DG.Tweening
{
    public enum Ease { Linear, InCubic }

    public class Tween
    {
        internal Object target;
        internal float duration, elapsed;
        internal Action<float> apply;
        internal Action onComplete;
        internal Ease ease;

        public Tween OnComplete(Action action)
        {
            onComplete = action;
            return this;
        }

        public Tween SetEase(Ease value)
        {
            ease = value;
            return this;
        }

        /// <summary>Stopped where it is, without its OnComplete.</summary>
        public void Kill()
        {
            DOTween.tweens.Remove(this);
        }

        internal bool Advance(float dt)
        {
            elapsed += dt;
            var t = duration <= 0 ? 1 : Math.Min(elapsed / duration, 1);
            apply(ease == Ease.InCubic ? t * t * t : t);
            return t >= 1;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        public static Tween To(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            var start = getter();
            return Add(null, duration, t => setter(start + (endValue - start) * t));
        }

        internal static Tween Add(Object target, float duration, Action<float> apply)
        {
            var tween = new Tween { target = target, duration = duration, apply = apply };
            tweens.Add(tween);
            return tween;
        }

        internal static void Step()
        {
            foreach (var tween in tweens.ToList())
            {
                if (!tweens.Contains(tween)) continue;
                if (!(tween.target is null) && !tween.target)
                {
                    tweens.Remove(tween);
                    continue;
                }

                if (!tween.Advance(Time.deltaTime)) continue;
                tweens.Remove(tween);
                tween.onComplete?.Invoke();
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOMove(this Transform t, Vector3 endValue, float duration)
        {
            var start = t.position;
            return DOTween.Add(t, duration, k => t.position = Vector3.Lerp(start, endValue, k));
        }

        public static Tween DOScale(this Transform t, Vector3 endValue, float duration)
        {
            var start = t.localScale;
            return DOTween.Add(t, duration, k => t.localScale = Vector3.Lerp(start, endValue, k));
        }

        public static Tween DOColor(this Graphic g, Color endValue, float duration)
        {
            var start = g.color;
            return DOTween.Add(g, duration, k => g.color = Color.Lerp(start, endValue, k));
        }
    }
}
