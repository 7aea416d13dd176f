// Stand-in for DOTween's shortcut extensions (DG.Tweening) on Transform.
using UnityEngine;

namespace DG.Tweening
{
    public static partial class ShortcutExtensions
    {
        static Tweener To(Object target, System.Func<float> get, System.Action<float> set, float end, float duration) =>
            new ValueTweener<float>(target, get, set, end, duration, Mathf.LerpUnclamped);

        static Tweener To(Object target, System.Func<Vector3> get, System.Action<Vector3> set, Vector3 end, float duration) =>
            new ValueTweener<Vector3>(target, get, set, end, duration, Vector3.LerpUnclamped);

        /// <summary>
        /// Unlike DOTween, there is no optional snapping argument here or on the other moves below.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) =>
            To(target, () => target.position, v => target.position = v, endValue, duration);

        public static Tweener DOMoveY(this Transform target, float endValue, float duration) =>
            To(target, () => target.position.y, v => { Vector3 p = target.position; p.y = v; target.position = p; }, endValue, duration);

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration) =>
            To(target, () => target.localPosition.x, v => { Vector3 p = target.localPosition; p.x = v; target.localPosition = p; }, endValue, duration);

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration) =>
            To(target, () => target.localPosition.y, v => { Vector3 p = target.localPosition; p.y = v; target.localPosition = p; }, endValue, duration);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            To(target, () => target.localScale, v => target.localScale = v, endValue, duration);

        // Fast takes the short way round on each axis; the other modes turn by the raw difference of the angles.
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode) =>
            new ValueTweener<Vector3>(target, () => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration,
                (a, b, t) => mode == RotateMode.Fast
                    ? a + new Vector3(Mathf.DeltaAngle(a.x, b.x), Mathf.DeltaAngle(a.y, b.y), Mathf.DeltaAngle(a.z, b.z)) * t
                    : Vector3.LerpUnclamped(a, b, t));

        /// <summary>
        /// Every argument is required here, where DOTween gives strength, vibrato, randomness and
        /// fadeOut defaults.
        /// </summary>
        public static Tweener DOShakeRotation(this Transform target, float duration, float strength, int vibrato, float randomness, bool fadeOut) =>
            new ShakeTweener(target, () => target.localEulerAngles, v => target.localEulerAngles = v, duration, new Vector3(strength, strength, strength), vibrato, randomness, fadeOut);
    }
}
