// Stand-in for DOTween's shortcut extensions (DG.Tweening) on components: Camera, Rigidbody2D, CanvasGroup, SpriteRenderer.
using UnityEngine;

namespace DG.Tweening
{
    public static partial class ShortcutExtensions
    {
        public static Tweener DOShakePosition(this Camera target, float duration, float strength, int vibrato, float randomness, bool fadeOut) =>
            new ShakeTweener(target, () => target.transform.localPosition, v => target.transform.localPosition = v, duration, new Vector3(strength, strength, 0f), vibrato, randomness, fadeOut);

        /// <summary>
        /// This sets rotation directly each frame, where DOTween's version goes through
        /// Rigidbody2D.MoveRotation.
        /// </summary>
        public static Tweener DORotate(this Rigidbody2D target, float endValue, float duration) =>
            To(target, () => target.rotation, v => target.rotation = v, endValue, duration);

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) =>
            To(target, () => target.alpha, v => target.alpha = v, endValue, duration);

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration) =>
            To(target, () => target.color.a, v => { Color c = target.color; c.a = v; target.color = c; }, endValue, duration);

        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration) =>
            new ValueTweener<Color>(target, () => target.color, v => target.color = v, endValue, duration, Color.LerpUnclamped);
    }
}
