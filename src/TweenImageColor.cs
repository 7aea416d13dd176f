/*
 * Plays a DOTween color tween on the Image of the same GameObject each time the object is enabled,
 * starting from startColor. On disable it kills the tween without jumping to the end color, so a
 * later enable starts over.
 */
using DG.Tweening;
using UnityEngine;


public class TweenImageColor : MonoBehaviour
{
    private UnityEngine.UI.Image image;
    private Tween tween;
    public Color startColor;
    public Color endColor;
    public float duration;
    public DG.Tweening.Ease ease;
    public int loop;
    public LoopType loopType = LoopType.Restart;
    void Awake()
    {
        image = gameObject.GetComponent<UnityEngine.UI.Image>();
    }
    void OnEnable()
    {
        image.color = startColor;
        tween = image.DOColor(endColor, duration).SetEase(ease).SetLoops(loop, loopType);
    }
    void OnDisable()
    {
        tween.Kill(false);
    }
}
