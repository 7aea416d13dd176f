// Stand-in for DOTween's shortcut extensions (DG.Tweening) on components: Camera, Rigidbody2D, CanvasGroup.
using UnityEngine;

namespace DG.Tweening
{
    public static partial class ShortcutExtensions
    {
        public static Tweener DOShakePosition(this Camera target, float duration, float strength, int vibrato, float randomness, bool fadeOut) =>
            new ShakeTweener(target, () => target.transform.localPosition, v => target.transform.localPosition = v, duration, new Vector3(strength, strength, 0f), vibrato, randomness, fadeOut);

        public static Tweener DORotate(this Rigidbody2D target, float endValue, float duration) =>
            To(target, () => target.rotation, v => target.rotation = v, endValue, duration);

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) =>
            To(target, () => target.alpha, v => target.alpha = v, endValue, duration);
    }
}
