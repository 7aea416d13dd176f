// Stand-in for DOTween's TweenSettingsExtensions and TweenExtensions (DG.Tweening): settings, callbacks and control of a tween.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }

        // loops -1 repeats for ever.
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            // This takes effect at any time, where DOTween ignores SetLoops on a tween that has
            // already started.
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        public static T SetAutoKill<T>(this T t) where T : Tween { t.autoKill = true; return t; }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }

        public static Sequence Append(this Sequence s, Tween t) { s.AddTween(t); return s; }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { s.AddCallback(callback); return s; }
    }

    public static class TweenExtensions
    {
        public static T Pause<T>(this T t) where T : Tween { t.isPlaying = false; return t; }

        public static T Play<T>(this T t) where T : Tween { t.isPlaying = t.active; return t; }

        // complete: jump to the end first, firing OnComplete.
        public static void Kill(this Tween t, bool complete = false)
        {
            if (complete) t.Complete();
            t.Kill();
        }
    }
}
