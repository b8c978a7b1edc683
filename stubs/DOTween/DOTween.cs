// Stand-in for DOTween: the tweens src/ starts (DOScale, DOAnchorPos, DOAnchorPosY) with SetEase.
// A runner script, put in the scene by the first tween, advances them each frame by Time.deltaTime;
// each ends exactly on its end value.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        InOutSine,
        InOutBounce
    }

    public class Tweener
    {
        readonly float duration;
        readonly Action<float> apply;
        float elapsed;
        /// <summary>
        /// Linear until SetEase is called; DOTween's own default ease is OutQuad.
        /// </summary>
        internal Func<float, float> shape = t => t;

        internal Tweener(float duration, Action<float> apply)
        {
            this.duration = duration;
            this.apply = apply;
        }

        /// <summary>Moves the tween on; true once it has reached its end.</summary>
        internal bool Advance(float deltaTime)
        {
            elapsed += deltaTime;
            bool done = elapsed >= duration;
            apply(done ? 1f : shape(elapsed / duration));
            return done;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static Tweener SetEase(this Tweener tween, Ease ease)
        {
            tween.shape = ease == Ease.InOutSine ? InOutSine : InOutBounce;
            return tween;
        }

        static float InOutSine(float t) => (float)(1 - Math.Cos(Math.PI * t)) / 2f;

        static float InOutBounce(float t) => t < 0.5f ? (1f - OutBounce(1f - 2f * t)) / 2f : (1f + OutBounce(2f * t - 1f)) / 2f;

        static float OutBounce(float t)
        {
            const float n = 7.5625f, d = 2.75f;
            if (t < 1f / d) return n * t * t;
            if (t < 2f / d) return n * (t -= 1.5f / d) * t + 0.75f;
            if (t < 2.5f / d) return n * (t -= 2.25f / d) * t + 0.9375f;
            return n * (t -= 2.625f / d) * t + 0.984375f;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            Vector3 from = target.localScale, to = new Vector3(endValue, endValue, endValue);
            return TweenRunner.Add(duration, p => target.localScale = p >= 1f ? to : from + (to - from) * p);
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration)
        {
            Vector3 from = target.anchoredPosition, to = endValue;
            return TweenRunner.Add(duration, p => target.anchoredPosition = p >= 1f ? endValue : from + (to - from) * p);
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration)
        {
            float from = target.anchoredPosition.y;
            return TweenRunner.Add(duration, p =>
                target.anchoredPosition = new Vector2(target.anchoredPosition.x, p >= 1f ? endValue : from + (endValue - from) * p));
        }
    }

    sealed class TweenRunner : MonoBehaviour
    {
        readonly List<Tweener> tweens = new List<Tweener>();

        internal static Tweener Add(float duration, Action<float> apply)
        {
            var runner = FindObjectOfType<TweenRunner>() ?? new GameObject("[DOTween]").AddComponent<TweenRunner>();
            var tween = new Tweener(duration, apply);
            runner.tweens.Add(tween);
            return tween;
        }

        void Update()
        {
            foreach (var tween in tweens.ToList().Where(t => t.Advance(Time.deltaTime)))
            {
                tweens.Remove(tween);
            }
        }
    }
}
