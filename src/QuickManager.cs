/*
 * Connects the QuickSDK channel login, payment and exit flow to Lua functions under GameHelper and
 * to a login button. Awake stores the instance, and Start registers it as the SDK listener. The
 * public on-prefixed methods drive the SDK, while the SDK callbacks log results and forward tokens
 * and payment outcomes to Lua. A private Logining flag, shown on the EnterLogin button, stops a
 * second login from starting while one is pending.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using quicksdk;

public class QuickManager : QuickSDKListener
{
	public static QuickManager Instance
	{
		get{ return _Instance;}
	}
	/// <summary>
	/// Set in Awake. It is null before any instance wakes, and afterwards points at the most
	/// recently woken one.
	/// </summary>
	private static QuickManager _Instance;

	protected virtual void Awake()
	{
		_Instance = this;
	}

    private void Start()
	{
		// Callbacks are routed here only from Start onward, not from Awake.
		QuickSDK.getInstance ().setListener (this);
	}

	private void Update()
	{
		
	}

	private void showLog(String title, String message)
	{
		Debug.Log("Quick title: " + title + ", message: " + message);
	}

	public override void onExitSuccess()
	{
		showLog ("Quick", "SDK退出成功");
	}

	public override void onFailed(string message)
	{
	}

	public override void onInitFailed(ErrorMsg message)
	{
		showLog ("Quick", "初始化失败的回调");
	}

	public override void onInitSuccess()
	{
		showLog ("Quick", "初始化成功的回调");
	}

	public override void onLoginFailed(ErrorMsg errMsg)
	{
		showLog ("Quick", "登录失败的回调");
        // Clearing the flag re-enables the login button so the player can try again.
        Logining = false;
    }

	public override void onLoginSuccess(UserInfo userInfo)
	{
        // Passes the token, channel type and uid to Lua. Logining is not cleared here, so it stays
        // true and onLogin does nothing until a logout or a failed login resets it.
        LuaManager.Instance.CallFunction("GameHelper.QuickLogin", userInfo.token, QuickSDK.getInstance().channelType(), userInfo.uid);
        showLog ("Quick", "登录成功的回调UID:" + userInfo.uid);
        onChannelType();
    }

	public override void onLogoutSuccess()
	{
		showLog ("Quick", "注销成功的回调");
        Logining = false;
    }

	public override void onPayCancel(PayResult payResult)
	{
		showLog ("Quick", "支付取消的回调");
        // Lua receives a result code: 1 for cancel, 2 for failure, 3 for success. Only success
        // also passes the PayResult.
        LuaManager.Instance.CallFunction("GameHelper.QuickPayResult", 1);
    }

	public override void onPayFailed(PayResult payResult)
	{
		showLog ("Quick", "支付失败的回调");
        LuaManager.Instance.CallFunction("GameHelper.QuickPayResult", 2);
    }

	public override void onPaySuccess(PayResult payResult)
	{
		showLog ("Quick", "支付成功的回调");
        LuaManager.Instance.CallFunction("GameHelper.QuickPayResult", 3, payResult);
    }

	public override void onSucceed(string infos)
	{
	}

	public override void onSwitchAccountSuccess(UserInfo userInfo)
	{
		showLog ("Quick", "切换账号成功的回调UID:" + userInfo.uid);
        // Uses the same Lua call as a fresh login, so a switched account reaches Lua the same way.
        LuaManager.Instance.CallFunction("GameHelper.QuickLogin", userInfo.token, QuickSDK.getInstance().channelType(), userInfo.uid);
	}

    public void onLogin()
    {
        // Skips the SDK login call while one is already pending.
        if (!Logining)
        {
            QuickSDK.getInstance().login();
            Logining = true;
        }
    }

    private bool logining = false;
    private bool Logining
    {
        get
        {
            return logining;
        }
        set
        {
            logining = value;
            // Every assignment also refreshes the button, so the button follows each change of the
            // flag whenever it exists.
            setButtonState(value);
        }
    }

    private void setButtonState(bool logining)
    {
        var enterLogin = GameObject.Find("EnterLogin");
        if (enterLogin == null)
        {
            // With no EnterLogin object in the scene there is nothing to update, but the flag has
            // still changed.
            return;
        }
        var button = enterLogin.GetComponent<Button>();
        button.interactable = !logining;
        // While logging in, the button is disabled and its child Text reads 登陆中; otherwise it is
        // enabled and reads 登陆.
        DisplayUtil.GetChild(button.gameObject, "Text", true).GetComponent<Text>().text = logining ? "登陆中" : "登陆";
    }


    /// <summary>
    /// Reports a new role with fixed defaults: level "1", balance "0", server ID "1", and 无 or "0"
    /// for the party and profession fields.
    /// </summary>
    public void onCreatRole(string roleID, string roleName, string createRoleTime, string serverName)
    {
        GameRoleInfo info = new GameRoleInfo();
        info.gameRoleBalance = "0";
        info.gameRoleID = roleID;
        info.gameRoleLevel = "1";
        info.gameRoleName = roleName;
        info.partyName = "无";
        info.serverID = "1";
        info.serverName = serverName;
        info.vipLevel = "0";
        info.roleCreateTime = createRoleTime;
        info.gameRoleGender = ("无");
        info.gameRolePower = ("0");
        info.partyId = ("0");
        info.professionId = ("0");
        info.profession = ("无");
        info.partyRoleId = ("0");
        info.partyRoleName = ("无");
        info.friendlist = ("无");

        QuickSDK.getInstance().createRole(info);
    }

    public void onEnterGame(string roleID, string roleName, string createRoleTime, string serverName, string roleLevel, string vipLevel)
    {
        // Signals login success to the SDK before reporting the role's entry into the game.
        QuickSDK.getInstance().callFunction(FuncType.LOGIN_SUCCESS);
        GameRoleInfo info = new GameRoleInfo();
        info.gameRoleBalance = "0";
        info.gameRoleID = roleID;
        info.gameRoleLevel = roleLevel;
        info.gameRoleName = roleName;
        info.partyName = "无";
        info.serverID = "1";
        info.serverName = serverName;
        info.vipLevel = vipLevel;
        info.roleCreateTime = createRoleTime;
        info.gameRoleGender = ("无");
        info.gameRolePower = ("0");
        info.partyId = ("0");
        info.professionId = ("0");
        info.profession = ("无");
        info.partyRoleId = ("0");
        info.partyRoleName = ("无");
        info.friendlist = ("无");

        QuickSDK.getInstance().enterGame(info);
    }

    public void onUpdateRoleInfo(string roleID, string roleName, string createRoleTime, string serverName, string roleLevel, string vipLevel )
    {
        GameRoleInfo info = new GameRoleInfo();
        info.gameRoleBalance = "0";
        info.gameRoleID = roleID;
        info.gameRoleLevel = roleLevel;
        info.gameRoleName = roleName;
        info.partyName = "无";
        info.serverID = "1";
        info.serverName = serverName;
        info.vipLevel = vipLevel;
        info.roleCreateTime = createRoleTime;
        info.gameRoleGender = ("无");
        info.gameRolePower = ("0");
        info.partyId = ("0");
        info.professionId = ("0");
        info.profession = ("无");
        info.partyRoleId = ("0");
        info.partyRoleName = ("无");
        info.friendlist = ("无");

        QuickSDK.getInstance().updateRole(info);
    }

    /// <summary>
    /// Count is fixed at 1 and price at 0.1f, while amount and the order number come from the
    /// caller. The role info leaves out the gender, power, party-id, profession and friend fields
    /// that the other role methods fill.
    /// </summary>
    public void onPay(string goodsID, string goodsName, string goodsDesc, int amount, string ordNumber, string roleID, string roleLevel, string callBackUrl, string roleName, string createRoleTime, string serverName, string vipLevel)
	{
        showLog("Quick渠道定额支付", goodsID);
        OrderInfo orderInfo = new OrderInfo();
		GameRoleInfo gameInfo = new GameRoleInfo();

        orderInfo.goodsID = goodsID;
        orderInfo.goodsName = goodsName;
        orderInfo.goodsDesc = goodsDesc;
        orderInfo.quantifier = "个";
        orderInfo.extrasParams = "extparma";
        orderInfo.count = 1;
        orderInfo.amount = amount;
		orderInfo.price = 0.1f;
        orderInfo.callbackUrl = callBackUrl;
        orderInfo.cpOrderID = ordNumber;

		gameInfo.gameRoleID = roleID;
		gameInfo.gameRoleName = roleName;
		gameInfo.gameRoleBalance = "0";
		gameInfo.vipLevel = vipLevel;
		gameInfo.gameRoleLevel = roleLevel;
		gameInfo.partyName = "无";
		gameInfo.serverID = "1";
		gameInfo.serverName = serverName;
		gameInfo.roleCreateTime = createRoleTime;

        QuickSDK.getInstance().pay(orderInfo, gameInfo);
	}

	public void onLogout()
	{
        showLog("Quick注销账号", "onLogout");
        QuickSDK.getInstance().logout();
        // Lua hears of the sign-out right after the SDK logout call, without waiting for
        // onLogoutSuccess.
        LuaManager.Instance.CallFunction("GameHelper.SignOut");
    }

	public void onExit()
	{
        showLog("Quick退出账号", "onExit");
        // A channel with its own exit dialog handles exit inside the SDK; otherwise Lua's
        // WindowsSignOut runs instead.
        if (QuickSDK.getInstance().isChannelHasExitDialog())
        {
            QuickSDK.getInstance().exit();
        }
        else
        {
            LuaManager.Instance.CallFunction("GameHelper.WindowsSignOut");
        }
    }
    public void onChannelType()
    {
        // Only logs the channel type number; nothing here uses it further.
        int n = QuickSDK.getInstance().channelType();
        showLog("channelType", string.Empty + n);
    }

}
