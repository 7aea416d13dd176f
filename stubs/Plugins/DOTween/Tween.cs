// Stand-in for DOTween's Tween, Tweener and Sequence (DG.Tweening): a tween that runs on the player loop over its duration, ease and loops.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum LoopType { Restart, Yoyo, Incremental }

    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    public abstract class Tween
    {
        public TweenCallback onComplete;
        internal TweenCallback onUpdate;

        internal object target;
        internal float duration;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool autoKill = true;
        internal bool isPlaying = true;
        internal bool active = true;
        internal bool isComplete;
        internal bool isSequenced;
        bool started;
        int completedLoops;
        float position;

        // Takes the start values, on the tween's first update (as DOTween does).
        internal abstract void Startup();

        // Sets the target at the given time within the given loop.
        internal abstract void Apply(float loopPosition, int loop, bool backwards);

        internal float FullDuration => duration * Math.Max(1, loops);

        bool TargetGone => target is UnityEngine.Object o && !o;

        // Advances by dt; fires OnUpdate each step and OnComplete once all loops are done.
        internal void Advance(float dt)
        {
            if (!active || isComplete || !isPlaying) return;
            if (TargetGone) { Kill(); return; }
            if (!started) { started = true; Startup(); }
            position += dt;
            bool done = false;
            while (position >= duration)
            {
                if (loops >= 0 && completedLoops >= Math.Max(1, loops) - 1) { position = duration; done = true; break; }
                completedLoops++;
                if (duration <= 0f) { position = 0f; break; }
                position -= duration;
            }
            Apply(position, completedLoops, loopType == LoopType.Yoyo && completedLoops % 2 == 1);
            onUpdate?.Invoke();
            if (!done) return;
            isComplete = true;
            onComplete?.Invoke();
            if (autoKill) Kill();
        }

        internal void Kill()
        {
            active = false;
            isPlaying = false;
        }

        internal void Complete()
        {
            if (!active || isComplete) return;
            isPlaying = true;
            // With loops -1 the tween never completes: it only moves ahead by one loop and a
            // second. DOTween's Complete has no effect on a tween that loops for ever.
            Advance(FullDuration + 1f);
        }

        protected float Eased(float loopPosition, bool backwards)
        {
            float t = duration > 0f ? Mathf.Clamp01(loopPosition / duration) : 1f;
            return Easing.Evaluate(ease, backwards ? 1f - t : t);
        }
    }

    public class Tweener : Tween
    {
        internal Tweener() { }
        internal override void Startup() { }
        internal override void Apply(float loopPosition, int loop, bool backwards) { }
    }

    // A tween of one value between its start (read at startup) and its end; Incremental loops carry on from each end.
    internal sealed class ValueTweener<T> : Tweener
    {
        readonly Func<T> getter;
        readonly Action<T> setter;
        readonly Func<T, T, float, T> lerpUnclamped;
        readonly T end;
        T start;

        internal ValueTweener(object target, Func<T> getter, Action<T> setter, T end, float duration, Func<T, T, float, T> lerpUnclamped)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.end = end;
            this.duration = duration;
            this.lerpUnclamped = lerpUnclamped;
            DOTween.Add(this);
        }

        internal override void Startup() => start = getter();

        internal override void Apply(float loopPosition, int loop, bool backwards)
        {
            float e = Eased(loopPosition, backwards);
            setter(lerpUnclamped(start, end, loopType == LoopType.Incremental ? loop + e : e));
        }
    }

    // A shake: the value jumps round its start, vibrato times a second, and is back at its start at the end.
    internal sealed class ShakeTweener : Tweener
    {
        readonly Func<Vector3> getter;
        readonly Action<Vector3> setter;
        readonly Vector3 strength;
        readonly int vibrato;
        readonly float randomness;
        readonly bool fadeOut;
        readonly System.Random random = new System.Random();
        Vector3 start, offset;
        int step = -1;

        internal ShakeTweener(object target, Func<Vector3> getter, Action<Vector3> setter, float duration, Vector3 strength, int vibrato, float randomness, bool fadeOut)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.duration = duration;
            this.strength = strength;
            this.vibrato = vibrato;
            this.randomness = randomness;
            this.fadeOut = fadeOut;
            ease = Ease.Linear;
            DOTween.Add(this);
        }

        internal override void Startup() => start = getter();

        internal override void Apply(float loopPosition, int loop, bool backwards)
        {
            float t = duration > 0f ? Mathf.Clamp01(loopPosition / duration) : 1f;
            if (t >= 1f) { setter(start); return; }
            int steps = Math.Max(1, (int)Math.Round(vibrato * duration));
            int s = (int)(t * steps);
            if (s != step)
            {
                step = s;
                float angle = (float)(random.NextDouble() * 2.0 - 1.0) * Mathf.Clamp(randomness, 0f, 180f) * Mathf.Deg2Rad + s * Mathf.PI;
                float power = fadeOut ? 1f - (float)s / steps : 1f;
                offset = Vector3.Scale(strength, new Vector3(Mathf.Cos(angle), Mathf.Sin(angle), Mathf.Sin(angle * 0.5f))) * power;
            }
            setter(start + offset);
        }
    }

    public sealed class Sequence : Tween
    {
        class Item
        {
            public float At;
            public Tween Tween;
            public TweenCallback Callback;
            public bool Done;
        }

        readonly List<Item> items = new List<Item>();
        float played;

        internal Sequence() { ease = Ease.Linear; }

        internal void AddTween(Tween t)
        {
            t.isSequenced = true;
            items.Add(new Item { At = duration, Tween = t });
            duration += t.FullDuration;
        }

        internal void AddCallback(TweenCallback callback) => items.Add(new Item { At = duration, Callback = callback });

        internal override void Startup() { }

        // Plays the parts in order up to the given time.
        internal override void Apply(float loopPosition, int loop, bool backwards)
        {
            float from = played;
            played = loopPosition;
            foreach (Item item in items)
            {
                // An item stays Done once played. So unlike DOTween, a looping Sequence plays its
                // parts only in its first loop, and Yoyo never plays them backwards.
                if (item.Done || item.At > loopPosition) continue;
                if (item.Callback != null)
                {
                    item.Done = true;
                    item.Callback();
                    continue;
                }
                item.Tween.Advance(Math.Min(loopPosition, item.At + item.Tween.FullDuration) - Math.Max(from, item.At));
                item.Done = item.Tween.isComplete || !item.Tween.active;
            }
        }
    }
}
