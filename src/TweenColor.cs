/*
 * Restarts a DOTween colour fade from sColor to eColor each time the object is enabled, on the
 * Image and/or SpriteRenderer found in Awake. With loop true it repeats forever (-1 loops) using
 * loopType; otherwise it plays once.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TweenColor : MonoBehaviour {

    public Color sColor;
    public Color eColor;
    public float duration;
    public bool loop;
    public Ease ease;

    public LoopType loopType;
    private Image image;
    private SpriteRenderer spriteRenderer;
    private Tween tween;

    void Awake () {
        image = GetComponent<Image>();
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    void OnEnable () {
        ImageEnable();
        SpriteRendererEnable();
    }

    void ImageEnable () {
        if (image) {
            StopTween();
            image.color = sColor;
            tween = image.DOColor(eColor, duration).SetEase(ease).SetLoops(loop ? -1 : 1, loopType);
        }
    }

    void SpriteRendererEnable () {
        if (spriteRenderer) {
            // With both components present, this kills the Image tween started just before, so
            // only the SpriteRenderer keeps animating.
            StopTween();
            spriteRenderer.color = sColor;
            tween = spriteRenderer.DOColor(eColor, duration).SetEase(ease).SetLoops(loop ? -1 : 1, loopType);
        }
    }

    public void StopTween () {
        if (tween != null)
            tween.Kill();
        tween = null;
    }

}
