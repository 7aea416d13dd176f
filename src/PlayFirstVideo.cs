/*
 * Shows the Logo sprites one after another, each fading in linearly over 3 seconds and out over 2,
 * through a DOTween sequence whose end callback moves to the next index. After the last sprite, or
 * on ClickJump, the canvas group fades out over 1 second. The registered callbacks then run, the
 * object and the image object are destroyed, and unused assets are unloaded. _IsJumping lets that
 * exit run only once.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PlayFirstVideo : SingletonMono<PlayFirstVideo>
{
    //CG图片
    [SerializeField]
    private Sprite[] Logo;

    //显示的CG图片
    [SerializeField]
    private Image LogoImg;

    [SerializeField]
    private CanvasGroup _group;

    //当前显示图片下标
    private int _NowImageIndex;

    //是否已开始跳过
    private bool _IsJumping;

    //完成播放视频时的回调
    public UnityAction _CompleteCallBack;

    /// <summary>
    /// 视频加载完成后可以播放回调事件
    /// </summary>
    System.Action OnReadyToPlay;

    /// <summary>
    /// 视频开始播放
    /// </summary>
    System.Action OnStarted;

    /// <summary>
    /// 视频第一帧就绪
    /// </summary>
    System.Action OnFirstFrameReady;


    /// <summary>
    /// 视频播放完毕回调事件
    /// </summary>
    System.Action OnFinishedPlaying;

    /// <summary>
    /// 开始播放CG视频
    /// </summary>
    /// <param name="callBack">完成加载后的回调</param>
    public void PlayCGVideo(UnityAction callBack)
    {
        // Uses += so repeated calls add callbacks; each one is invoked once when the exit fade
        // completes.
        _CompleteCallBack += callBack;
        LogoImg.sprite = Logo[_NowImageIndex];
        _ImageEffect();
    }

    /// <summary>
    ///  图片特效
    /// </summary>
    private void _ImageEffect()
    {
        LogoImg.color = new Color(1, 1, 1, 0);
        Sequence s = DOTween.Sequence();
        s.Append(LogoImg.DOFade(1, 3f).SetEase(Ease.Linear));
        s.Append(LogoImg.DOFade(0, 2f));
        s.AppendCallback(_EffectEndCallback);
    }

    /// <summary>
    /// 特效完毕后回调
    /// </summary>
    private void _EffectEndCallback()
    {
        //播放结束， 跳过
        if (_NowImageIndex == Logo.Length - 1)
        {
            ClickJump();
            return;
        }
        //播放下一张
        _NowImageIndex++;
        LogoImg.sprite = Logo[_NowImageIndex];
        _ImageEffect();
    }

    /// <summary>
    /// 点击跳过
    /// </summary>
    public void ClickJump()
    {
        // A skip during the last image is followed later by the sequence's own ClickJump call,
        // which this guard turns into a no-op.
        if (_IsJumping)
        {
            return;
        }
        _IsJumping = true;
        _group.DOFade(0, 1).OnComplete(() => {
            //播放完毕CG动画，调用回调，
            _CompleteCallBack?.Invoke();
            Destroy(this.gameObject);
            Destroy(LogoImg.gameObject);
            Resources.UnloadUnusedAssets();
        });
    }

    /// <summary>
    /// 播放视频
    /// </summary>
    public void Play()
    {
        // Makes the group visible and lets it catch raycasts.
        _group.alpha = 1;
        _group.blocksRaycasts = true;
    }
}
