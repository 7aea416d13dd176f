/*
 * Login screen. Its EnterLogin button calls QuickManager's onLogin, it ignores its UI parameters,
 * and it moves itself to the Scene layer when enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILoginModule : BaseUI
{
    void Awake()
    {
        DisplayUtil.GetChild(gameObject, "EnterLogin", true).GetComponent<Button>().onClick.AddListener(() => QuickManager.Instance.onLogin());
    }

    protected override void SetUI(object[] uiParams)
    {

    }



    void OnEnable()
    {
        Singleton<UIManager>.Instance.LayerChange(gameObject, EnumLayer.Scene);
    }

  

    void OnDisable()
    {

    }

}
