// Working replacement of DOTween (DG.Tweening), written from the scripts' calls: float tweens and
// delayed calls that advance with the engine's frames, on a hidden "[DOTween]" object as DOTween
// does.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Only three eases exist here, and Advance bends every one but Linear, Unset included, into
    /// the OutQuad curve t * (2 - t); DOTween itself offers many more curves.
    /// </summary>
    public enum Ease
    {
        Unset,
        Linear,
        OutQuad,
    }

    public class Tween
    {
        readonly Action<float> setter;
        readonly float from;
        readonly float to;
        readonly float duration;
        float elapsed;
        Ease ease = Ease.OutQuad;
        Action onComplete;

        internal Tween(Action<float> setter, float from, float to, float duration)
        {
            this.setter = setter;
            this.from = from;
            this.to = to;
            this.duration = duration;
            DOTweenComponent.Add(this);
        }

        public Tween SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        public Tween OnComplete(Action action)
        {
            onComplete = action;
            return this;
        }

        // Sets the eased value; at the end sets the end value and calls OnComplete. True once ended.
        internal bool Advance(float deltaTime)
        {
            elapsed += deltaTime;
            bool ended = elapsed >= duration;
            float t = ended ? 1 : elapsed / duration;
            if (ease != Ease.Linear)
            {
                t = t * (2 - t);
            }
            setter?.Invoke(ended ? to : from + (to - from) * t);
            if (ended)
            {
                onComplete?.Invoke();
            }
            return ended;
        }
    }

    public static class DOTween
    {
        public static Tween To(Action<float> setter, float startValue, float endValue, float duration)
        {
            return new Tween(setter, startValue, endValue, duration);
        }
    }

    public static class DOVirtual
    {
        public static Tween Float(float from, float to, float duration, Action<float> onVirtualUpdate)
        {
            return new Tween(onVirtualUpdate, from, to, duration);
        }

        public static Tween DelayedCall(float delay, Action callback)
        {
            return new Tween(null, 0, 0, delay).OnComplete(callback);
        }
    }

    class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent instance;
        readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (instance == null)
            {
                instance = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
            }
            instance.tweens.Add(tween);
        }

        void Update()
        {
            foreach (Tween tween in tweens.ToArray())
            {
                if (tween.Advance(Time.deltaTime))
                {
                    tweens.Remove(tween);
                }
            }
        }
    }
}
