// Stand-in for DOTween (namespace DG.Tweening), written from the scripts' calls: local moves of a Transform
// over game time, frame by frame on the Unity stand-in, with a callback once at the end.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class Tweener
    {
        internal Transform target;
        internal Vector3 from, to;
        internal bool moveX, moveY, moveZ;
        internal float duration, elapsed;
        internal TweenCallback onComplete;

        public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }

        // Moves on by deltaTime; true when done (or when the target is gone).
        internal bool Step(float deltaTime)
        {
            if (target == null) return true;
            elapsed += deltaTime;
            float t = duration <= 0f || elapsed >= duration ? 1f : elapsed / duration;
            Vector3 p = target.localPosition;
            target.localPosition = new Vector3(moveX ? from.x + (to.x - from.x) * t : p.x, moveY ? from.y + (to.y - from.y) * t : p.y, moveZ ? from.z + (to.z - from.z) * t : p.z);
            if (t < 1f) return false;
            onComplete?.Invoke();
            return true;
        }
    }

    public delegate void TweenCallback();

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration) { return Start(target, endValue, duration, true, true, true); }
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration) { return Start(target, new Vector3(endValue, 0f, 0f), duration, true, false, false); }
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration) { return Start(target, new Vector3(0f, endValue, 0f), duration, false, true, false); }

        static Tweener Start(Transform target, Vector3 endValue, float duration, bool x, bool y, bool z)
        {
            Tweener tween = new Tweener { target = target, from = target.localPosition, to = endValue, duration = duration, moveX = x, moveY = y, moveZ = z };
            TweenRunner.Add(tween);
            return tween;
        }
    }

    /// <summary>Moves the running tweens each frame, from a hidden object kept across scenes.</summary>
    public class TweenRunner : MonoBehaviour
    {
        static TweenRunner runner;
        readonly List<Tweener> tweens = new List<Tweener>();

        internal static void Add(Tweener tween)
        {
            if (runner == null)
            {
                GameObject go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                runner = go.AddComponent<TweenRunner>();
            }
            runner.tweens.Add(tween);
        }

        void Update()
        {
            foreach (Tweener tween in tweens.ToArray())
            {
                bool done;
                try { done = tween.Step(Time.deltaTime); }
                catch (Exception e) { done = true; Debug.LogError(e.GetType().Name + ": " + e.Message + " (in a tween's OnComplete)"); }
                if (done) tweens.Remove(tween);
            }
        }
    }
}
