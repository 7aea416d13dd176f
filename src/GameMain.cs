/*
 * Bootstraps the game from one MonoBehaviour. Awake attaches the service components to its own
 * GameObject, chooses the server environment, initializes resources, opens the loading UI and
 * subscribes to the resource-config event. When that event fires, initConfig queues the asset
 * register JSON into a resource bag. The bag's completion handler initializes ResourceManager from
 * it, switches UI loading to AssetBundles, and only then adds and starts LuaManager. Later
 * lifecycle callbacks forward quit and focus changes into Lua functions.
 */
using UnityEngine;

using System;

using LuaInterface;



public class GameMain : MonoBehaviour
{
    [Tooltip("是否打开线上服务器")]
    public EnumProjectUrl OpenServer;
    public static bool OpenDevelop = false;

    [Tooltip("目标服务器")]
    public EnumOperatingServer Operation;
    public EnumScript ScriptLoad;
    public bool IsShowReConnect;
    public bool isTest = false;
    /// <summary>
    /// Set in Awake, so it refers to whichever GameMain woke most recently.
    /// </summary>
    public static GameMain instance;


    void Awake()
    {
        instance = this;
        Loom.Initialize();
        gameObject.AddComponent<CoroutineController>();
        gameObject.AddComponent<HttpEasePost>();
        gameObject.AddComponent<SocketEventHandle>();
        gameObject.AddComponent<HttpEventHandle>();
        gameObject.AddComponent<TimeClock>();
        gameObject.AddComponent<ObjectPool>();
        gameObject.AddComponent<SoundManager>();
        gameObject.AddComponent<goldManager>();
        gameObject.AddComponent<ZhenDong>();
        gameObject.AddComponent<HippoManager>();
        gameObject.AddComponent<PelvoNexSDK>();
        gameObject.AddComponent<AndroidManager>();
        gameObject.AddComponent<WebPrint>();
        gameObject.AddComponent<QuickManager>();
        // 如果Unity方式启动游戏,可以使用服务器自己的运营方式进行配置
        OpenDevelop = OpenServer == EnumProjectUrl.Local;
        GameContext.SetEnumProjectUrl(OpenServer);
        HttpURLStatus.SetZenvaLorUrlStatus(Operation == EnumOperatingServer.ZenvaLor);

        ResourceManager.Init();

        // This starting URL is replaced with a local path once the asset register has loaded in
        // onConfigCompleteHandler.
        LoaderManager.baseAssetURL = GameContext.baseAssetURL;

        Init();
        // 初始化游戏系统
        InitGameSystem();
        // Config loading waits until InitResourseConfig is dispatched.
        Dispatcher.addEventListener(EventName.InitResourseConfig, initConfig);
    }



    void Start()
    {
        // Repeats the 60 fps target that InitGameSystem already set during Awake.
        Application.targetFrameRate = 60;


    }

    void SDKFinishCallBack()
    {
        bool isIOSIPV6 = GlobalDataScript.CheckIPV6();
        string ipv4 = GlobalDataScript.getIpv4();
        string ipv6 = GlobalDataScript.getIpv6();
        string scene = string.Empty;
        string preTime;

		// 首次进入游戏后 该值为当前进入游戏的时间
		if(!PlayerPrefs.HasKey("首次登陆"))
		{
			long timeStamp = DateUtil.GetTimeStamp(true);
			preTime = timeStamp.ToString();
			LitJson.JsonData jd = new LitJson.JsonData();
			PlayerPrefs.SetInt("首次登陆", 10);
		}
		var time_stamp = DateUtil.GetTimeStamp(true).ToString();

		LitJson.JsonData jdachieve = new LitJson.JsonData();
	}

	void OnApplicationQuit()
    {
        LuaManager.Instance.CallFunction("GameHelper.SignOut");
    }

    public void Update()
    {
    }
    // 进入游戏
    void Init()
    {
        GameController.Init();
        Singleton<UIManager>.Instance.OpenUI("UILoadingModule", true);
    }

    public void initConfig()
    {
        PlayerPrefs.SetInt("TheLastUpdate", 1);
        ResourceBag resConfigBag = ResourceManager.getResourceBag("resConfigBag");
        // Registers a single JSON entry, named Q_AssetRegisterData, that is fetched from the asset
        // register URL.
        JSONInfo jsonInfo = new JSONInfo("Q_AssetRegisterData", "Q_AssetRegisterData", 1, GameContext.assetRegisterURL);
        resConfigBag.addResource(jsonInfo, 1);
        resConfigBag.mLoadedCompleteHandler += onConfigCompleteHandler;
        resConfigBag.CreateEnd();
    }

    void onConfigCompleteHandler(ResourceBag resConfigBag)
    {
        //初始化资源配置  配置完成后 用以后的所有加载都已AssetBundle的类型加载
        ResourceManager.init((JSONInfo)resConfigBag.getResource("Q_AssetRegisterData"));
        ResourceBag fristBag = ResourceManager.getResourceBag("fristBag");
        Singleton<UIManager>.Instance.loadtype = EnumLoadType.L_AssetBundle;
        LoaderManager.baseAssetURL = ResourceUtil.GetLocalPath2();
        gameObject.AddComponent<LoadLevel>();
        gameObject.AddComponent<LuaManager>();
        // The script mode chosen in the inspector is passed in before Init is called.
        LuaManager.Instance.SetEnumScript(ScriptLoad);
        LuaManager.Instance.Init();
    }

    /// <summary>
    /// 初始化游戏设置
    /// </summary>
    void InitGameSystem()
    {
        // With vSync off, targetFrameRate controls pacing, and a fixed step of 0.01 s gives 100
        // physics updates per second.
        QualitySettings.vSyncCount = 0;
        Time.fixedDeltaTime = 0.01f;
        Application.targetFrameRate = 60;
    }

    //从后台返回游戏时执行
    void OnApplicationFocus(bool isFocus)
    {
        // LuaManager exists only after config loading completes, so focus changes before then skip
        // the Lua call.
        if (LuaManager.Instance)
            LuaManager.Instance.CallFunction("GameMain.MyOnApplicationFocus", isFocus);
    }

    public void VERIFICATION_FAIL()
    {
        // The popup's callback quits the application.
        GameController.popwin.ShowProgram1("校验失败", () =>
        {
            Application.Quit();
        });
    }

    private static Action ix;
}
