/*
 * Opens the shared UIPopWindow dialog in one of two layouts: a single confirm button, or confirm
 * plus cancel. The window is cached once UIManager returns it. Each call first hides the loading
 * UI through GlobalDataScript. It then fills the existing window, or opens the window from
 * Resources and sets UIManager back to AssetBundle loading.
 */
using System;
public class PopWinController
{
    private UIPopWindow mpopWindow;
    public UIPopWindow mUIPopWindow
    {
        get
        {
            if (mpopWindow == null)
            {
                mpopWindow = Singleton<UIManager>.Instance.GetUI<UIPopWindow>("UIPopWindow");
            }
            return mpopWindow;
        }
    }

    /// <summary>
    /// 显示程序1：无取消按钮，只有一个确定按钮
    /// </summary>
    public void ShowProgram1(string content, System.Action CallBack = null)
    {
        GlobalDataScript.showLoadUI(false);

        if (mUIPopWindow != null)
        {
            mUIPopWindow.show();
            mUIPopWindow.SetContent1(content, CallBack);
        }
        else
        {
            Singleton<UIManager>.Instance.loadtype = EnumLoadType.L_Resources;
            // The array order must match UIPopWindow.SetUI: layout name, then text, then callback.
            Singleton<UIManager>.Instance.OpenUI("UIPopWindow", true, new object[] { "Program1", content, CallBack });
            Singleton<UIManager>.Instance.loadtype = EnumLoadType.L_AssetBundle;
        }
    }

    /// <summary>
    /// 显示程序2：包含取消按钮，包含一个确定按钮
    /// </summary>
    public void ShowProgram2(string content, System.Action QueDingCallBack = null, System.Action QuxiaoCallBack = null)
    {
        GlobalDataScript.showLoadUI(false);

        if (mUIPopWindow != null)
        {

            mUIPopWindow.show();
            mUIPopWindow.SetContent2(content, QueDingCallBack, QuxiaoCallBack);
        }
        else
        {
            Singleton<UIManager>.Instance.loadtype = EnumLoadType.L_Resources;
            // Same layout as Program1, with the cancel callback added as a fourth element.
            Singleton<UIManager>.Instance.OpenUI("UIPopWindow", true, new object[] { "Program2", content, QueDingCallBack, QuxiaoCallBack });
            Singleton<UIManager>.Instance.loadtype = EnumLoadType.L_AssetBundle;
        }
    }
}
