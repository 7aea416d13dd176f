// Stand-in for DOTween's Ease (DG.Tweening): the standard easing curves, computed.
using System;

namespace DG.Tweening
{
    /// <summary>
    /// Lacks the Flash, InFlash, OutFlash and InOutFlash eases and the internal values that
    /// DOTween's Ease has.
    /// </summary>
    public enum Ease
    {
        Unset, Linear,
        InSine, OutSine, InOutSine,
        InQuad, OutQuad, InOutQuad,
        InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart,
        InQuint, OutQuint, InOutQuint,
        InExpo, OutExpo, InOutExpo,
        InCirc, OutCirc, InOutCirc,
        InElastic, OutElastic, InOutElastic,
        InBack, OutBack, InOutBack,
        InBounce, OutBounce, InOutBounce
    }

    internal static class Easing
    {
        const double Overshoot = 1.70158;

        // t in [0, 1] to the eased fraction; Unset takes DOTween's default, OutQuad.
        internal static float Evaluate(Ease ease, float time)
        {
            double t = time;
            if (ease == Ease.Unset) ease = Ease.OutQuad;
            if (ease == Ease.Linear) return time;
            int family = ((int)ease - 2) / 3;
            int kind = ((int)ease - 2) % 3;
            Func<double, double> easeIn = In(family);
            double r;
            if (kind == 0) r = easeIn(t);
            else if (kind == 1) r = 1 - easeIn(1 - t);
            else r = t < 0.5 ? easeIn(2 * t) / 2 : 1 - easeIn(2 - 2 * t) / 2;
            return (float)r;
        }

        // The ease-in curve of each family, in the order of the enum; Out and InOut are built from it.
        static Func<double, double> In(int family)
        {
            switch (family)
            {
                case 0: return t => 1 - Math.Cos(t * Math.PI / 2);
                case 1: return t => t * t;
                case 2: return t => t * t * t;
                case 3: return t => t * t * t * t;
                case 4: return t => t * t * t * t * t;
                case 5: return t => t <= 0 ? 0 : Math.Pow(2, 10 * t - 10);
                case 6: return t => 1 - Math.Sqrt(Math.Max(0, 1 - t * t));
                // Elastic and Back are fixed curves here, where DOTween lets SetEase's overloads
                // set the amplitude, period and overshoot.
                case 7: return t => t <= 0 ? 0 : t >= 1 ? 1 : -Math.Pow(2, 10 * t - 10) * Math.Sin((10 * t - 10.75) * (2 * Math.PI / 3));
                case 8: return t => (Overshoot + 1) * t * t * t - Overshoot * t * t;
                default: return t => 1 - OutBounce(1 - t);
            }
        }

        static double OutBounce(double t)
        {
            const double n = 7.5625, d = 2.75;
            if (t < 1 / d) return n * t * t;
            if (t < 2 / d) return n * (t -= 1.5 / d) * t + 0.75;
            if (t < 2.5 / d) return n * (t -= 2.25 / d) * t + 0.9375;
            return n * (t -= 2.625 / d) * t + 0.984375;
        }
    }
}
