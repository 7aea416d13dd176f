/*
 * Loading overlay whose LoadingAnimation child spins endlessly: 240 degrees every 0.4 s, added on
 * each loop, which is 600 degrees per second. The tween is created once in Awake, paused on
 * disable and resumed on enable. The window is moved to the KeyWindow layer both when set up and
 * when re-enabled.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UILoadUIModule : BaseUI
{
    private Transform LoadingImage;
    private Tweener tweer;

    void Awake()
    {
        LoadingImage = DisplayUtil.GetChildComponent<Transform>(gameObject, "LoadingAnimation");

        tweer = LoadingImage.DOLocalRotate(new Vector3(0, 0, 240), 0.4f, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1, LoopType.Incremental);
    }

    protected override void SetUI(object[] uiParams)
    {
        Singleton<UIManager>.Instance.LayerChange(this.gameObject,EnumLayer.KeyWindow); 
    }

    void OnDisable()
    {
        BaseOnDisable();
        tweer.Pause();
    }

    void OnEnable()
    {
        tweer.Play();
        Singleton<UIManager>.Instance.LayerChange(this.gameObject, EnumLayer.KeyWindow); 
    }
}
