// Stand-in for DOTween's DOTween class (DG.Tweening): makes tweens and runs the live ones from a hidden "[DOTween]" object on the player loop.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> s_Tweens = new List<Tween>();
        static TweenRunner s_Runner;

        public static Sequence Sequence()
        {
            Sequence s = new Sequence();
            Add(s);
            return s;
        }

        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration) =>
            new ValueTweener<Vector2>(null, () => getter(), v => setter(v), endValue, duration, Vector2.LerpUnclamped);

        internal static void Add(Tween t)
        {
            if (s_Runner == null)
            {
                // A new scene (or the first tween): the runner object is made again and old tweens are gone with it.
                s_Tweens.Clear();
                GameObject go = new GameObject("[DOTween]");
                go.hideFlags = HideFlags.HideAndDontSave;
                Object.DontDestroyOnLoad(go);
                s_Runner = go.AddComponent<TweenRunner>();
            }
            s_Tweens.Add(t);
        }

        internal static void Update(float dt)
        {
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (t.isSequenced || !t.active) continue;
                try { t.Advance(dt); }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                    t.Kill();
                }
            }
            s_Tweens.RemoveAll(t => t.isSequenced || !t.active);
        }
    }

    internal sealed class TweenRunner : MonoBehaviour
    {
        void Update() => DOTween.Update(Time.deltaTime);
    }
}
