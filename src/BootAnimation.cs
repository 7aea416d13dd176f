/*
 * On Start, asks the UIManager singleton to open the loading module UI and then destroys this
 * object. The overload that takes a Spine track entry also writes the stored cullingMask back to
 * the main camera first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Spine.Unity;
using DG.Tweening;
using UnityEngine.UI;

public class BootAnimation : SingletonMono<BootAnimation>
{
    private SkeletonGraphic skeletonGraphic;
    private int cullingMask;

    private void Start()
    {

        V_Complete();
    }

    private void V_Complete()
    {
        Singleton<UIManager>.Instance.OpenUI("UILoadingModule", true);
        GameObject.Destroy(gameObject);
    }

    void V_Complete(Spine.TrackEntry trackEntry)
    {
        Singleton<UIManager>.Instance.OpenUI("UILoadingModule", true);
        Camera.main.cullingMask = cullingMask;
        GameObject.Destroy(gameObject);
    }
}
