/*
 * Modal dialog with two layouts: Program1 has one confirm button, and Program2 has confirm and
 * cancel buttons. SetContent1 or SetContent2 shows one layout, sets its text and stores the
 * callbacks in Action1, or in Action2 and Action3. A button click later hides the window and runs
 * the stored callback once. When the dialog is opened through UIManager, SetUI unpacks the same
 * arguments from an object array.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIPopWindow : BaseUI
{
    #region 程序1
    private GameObject Program1;
    private Button ConfirmBtn1;
    private Text Content1;
    #endregion

    #region 程序2
    private GameObject Program2;
    private Button ConfirmBtn2;
    private Button CanCelBtn2;
    private Text Content2;
    #endregion

    public System.Action Action2;
    public System.Action Action3;
    public System.Action Action1;

    void Awake()
    {
        Program1 = DisplayUtil.GetChild(gameObject, "Program1", true);
        ConfirmBtn1 = DisplayUtil.GetChildComponent<Button>(Program1.gameObject, "ConfirmBtn1");
        Content1 = DisplayUtil.GetChildComponent<Text>(gameObject, "Content1");

        Program2 = DisplayUtil.GetChild(gameObject, "Program2", true);
        ConfirmBtn2 = DisplayUtil.GetChildComponent<Button>(Program2.gameObject, "ConfirmBtn2");
        CanCelBtn2 = DisplayUtil.GetChildComponent<Button>(Program2.gameObject, "CanCelBtn2");
        Content2 = DisplayUtil.GetChildComponent<Text>(Program2.gameObject, "Content2");
        addEventListener();
    }

    void OnEnable()
    {
        // Moves the window to the KeyWindow layer and makes it the last sibling, so it draws above
        // the other children of its parent.
        Singleton<UIManager>.Instance.LayerChange(gameObject, EnumLayer.KeyWindow);
        transform.SetAsLastSibling();
    }

    protected override void SetUI(object[] uiParams)
    {
        base.SetUI(uiParams);
        // uiParams layout is ["Program1", text, callback] or ["Program2", text, confirm, cancel].
        // Each callback element must be a System.Action or null, or the cast throws. Any other
        // layout name leaves the window unchanged.
        string programType = uiParams[0].ToString();
        if (programType == "Program1")
        {
            string content = uiParams[1].ToString();
            System.Action CallBack = (System.Action)uiParams[2];
            SetContent1(content, CallBack);
        }
        else if (programType == "Program2")
        {
            string content = uiParams[1].ToString();
            System.Action QueDingCallBack = (System.Action)uiParams[2];
            System.Action QuXiaoCallBack = (System.Action)uiParams[3];
            SetContent2(content, QueDingCallBack, QuXiaoCallBack);
        }
    }

    private void addEventListener()
    {
        EventTriggerListener.Get(ConfirmBtn1.gameObject).SetEventHandle(EnumTouchEventType.OnClick, OnConfirmBtn1);
        EventTriggerListener.Get(ConfirmBtn2.gameObject).SetEventHandle(EnumTouchEventType.OnClick, OnConfirmBtn2);
        EventTriggerListener.Get(CanCelBtn2.gameObject).SetEventHandle(EnumTouchEventType.OnClick, OnCanCelBtn2);
    }

    private void OnCanCelBtn2(GameObject _listener, object _args, params object[] _params)
    {
        // The callback is copied and the field cleared before it runs. A callback that opens this
        // dialog again therefore keeps the new callback it sets, instead of having it wiped.
        System.Action callBack = Action3;
        hide();
        Action3 = null;
        if (callBack != null)
        {
            callBack();
        }
    }

    private void OnConfirmBtn2(GameObject _listener, object _args, params object[] _params)
    {
        // Same copy, hide, clear, then invoke order as the cancel handler.
        System.Action callBack = Action2;
        hide();
        Action2 = null;
        if (callBack != null)
        {
            callBack();
        }
    }

    public void SetContent2(string content, System.Action QueDingCallBack = null, System.Action QuXiaoCallBack = null)
    {
        Program1.SetActive(false);
        Program2.SetActive(true);
        Content2.text = content;
        Action2 = QueDingCallBack;
        Action3 = QuXiaoCallBack;
    }

    private void OnConfirmBtn1(GameObject _listener, object _args, params object[] _params)
    {
        // Same copy, hide, clear, then invoke order as the other button handlers.
        System.Action callBack = Action1;
        hide();
        Action1 = null;
        if (callBack != null)
        {
            UnityEngine.Debug.Log("执行--------------");
            callBack();
            UnityEngine.Debug.Log("执行--------------");
        }
    }

    public void SetContent1(string content, System.Action CallBack = null)
    {
        Program1.SetActive(true);
        Program2.SetActive(false);
        Content1.text = content;
        Action1 = CallBack;
    }
}
