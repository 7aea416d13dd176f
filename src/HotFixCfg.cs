/*
 * XLua reads this list of types, marked with the Hotfix attribute and the Stateless flag, to
 * decide which C# classes receive hotfix injection so Lua can replace their methods. The entries
 * are grouped by area with regions: common definitions, framework managers, loading, login,
 * message and popup UI, platform tools, networking and sound.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using XLua;

/// <summary>
/// A type must appear in CustomClass to be hotfix-patchable; adding a new class means adding its
/// typeof entry here.
/// </summary>
public static class HotfixCfg
{
    //自定义类
    [Hotfix(HotfixFlag.Stateless)]
    public static List<Type> CustomClass = new List<Type>()
    {
        #region Common--常规类
        typeof(Defines),
        #endregion

        #region Frame--框架
        typeof(LuaHelper),

        #region Manager--管理器

        typeof(DataManager),
        typeof(GlobalDataScript),

        #endregion

        #endregion

        #region UI--用户界面
        #region LoadingUI--加载界面
        typeof(UILoadUIModule),
        #endregion

        #region LoginUI--登录界面

        typeof(LoginController),
        typeof(UILoginModule),
        typeof(LoadingPanel),
        typeof(LoginPanel),
        typeof(CurPhoneInfoPanel),

        #endregion
        #region MsgUI--系统信息

        typeof(MsgController),
        typeof(UIMsgModule),

        #endregion

        #region PopWinUi--弹出窗

        typeof(PopWinController),
        typeof(UIPopWindow),
        #endregion
        #endregion

        #region AndroidTools--安卓工具

        typeof(AndroidManager),

        typeof(IOSCallTools),
        typeof(AndroidUnityTools),

        #endregion

        #region NetWork:网络
        typeof(GameSocket),
        #endregion

        #region SoundManager:音乐管理
        typeof(Instance),
        typeof(SoundInfo),
        typeof(SoundRemove),
        typeof(SoundManager),
         #endregion
    };
}
