// Stand-in for DOTween's UI shortcut extensions (DG.Tweening) on Graphic (Image, Text): fade and color.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static partial class ShortcutExtensions
    {
        public static Tweener DOFade(this Graphic target, float endValue, float duration) =>
            To(target, () => target.color.a, v => { Color c = target.color; c.a = v; target.color = c; }, endValue, duration);

        public static Tweener DOColor(this Graphic target, Color endValue, float duration) =>
            new ValueTweener<Color>(target, () => target.color, v => target.color = v, endValue, duration, Color.LerpUnclamped);
    }
}
