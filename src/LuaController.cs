/*
 * Provides a singleton Lua-facing facade for network messages, HTTP requests, button events and
 * asset loading. Lua registers functions in dictionaries keyed by socket command code, secondary
 * code, URL or GameObject, and the matching response handler looks the function up and calls it.
 * Asset loads that are not served by the preloaded "atl_ui" atlas go through ResourceManager and
 * LoaderManager. The target component or callback is appended to the resource's assetParams, and
 * the completion handler pops targets from the front. Bundles loaded for Lua callbacks are
 * remembered so Lua can unload them by name.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;
using XLua;

public class LuaController : Controller
{
    /// <summary>
    /// Set only by instance(); the constructor throws when it is already set, so a second instance
    /// cannot be created once the singleton exists.
    /// </summary>
    static LuaController _instance;
    private GameObject IconParent;
    //存储从LUA层注册过来的消息监听
    public Dictionary<int, LuaFunction> luaFuntions = new Dictionary<int, LuaFunction>();
    /// <summary>
    /// Codes kept here never go through the socket; Lua functions stored here are invoked only from
    /// C# through CallMsgLuaFunction.
    /// </summary>
    public Dictionary<int, LuaFunction> luaFuntions2 = new Dictionary<int, LuaFunction>();
    /// <summary>
    /// Keyed by HTTP URL; responses are matched on ClientResponse.httpUrl.
    /// </summary>
    public Dictionary<string, LuaFunction> luaFuntionStr = new Dictionary<string, LuaFunction>();
    public LuaController()
    {
        if (_instance != null)
        {
            throw (new Exception("LuaController 单例！"));
        }
    }
    public static LuaController instance()
    {
        if (_instance == null)
        {
            _instance = new LuaController();
        }
        return _instance;
    }
    /// <summary>
    /// 添加游戏服务器指令消息
    /// </summary>
    public void AddGateServerListener(int code, LuaFunction function)
    {
        // The first registration for a code wins; a later call with the same code only logs and
        // keeps the original function.
        LuaFunction fun;
        if (luaFuntions.TryGetValue(code, out fun))
        {
            LogUtil.info("lua函数已经注册");
        }
        else
        {
            luaFuntions.Add(code, function);
            // Drops any handler already bound to this code in SocketEventHandle before routing it
            // to OnMsgLuaFunction through the delegate overload.
            if (SocketEventHandle.Instance.GetNetCommandAction(code))
            {
                SocketEventHandle.Instance.RemoveNetResponse(code);
            }
            this.AddGateServerListener(code, OnMsgLuaFunction);
        }
    }
    /// <summary>
    /// 调用游戏服务器指令消息
    /// </summary>
    public void OnMsgLuaFunction(ClientResponse reponse)
    {
        LuaFunction fun;
        // Routing uses the response's headCode, so one shared handler serves every Lua-registered
        // code.
        if (luaFuntions.TryGetValue(reponse.headCode, out fun))
        {
            if (fun != null)
            {
                fun.Call(reponse.message);
            }
            else
            {
                LogUtil.error("lua函数出错  LuaFunction error   ..  headCode=" + reponse.headCode);
            }
        }
        else
        {
            LogUtil.info("lua函数未注册");
        }
    }
    /// <summary>
    /// 发服务器指令消息
    /// </summary>
    public void SendGateNetPacket(int code, string data, int isShowUI)
    {
        ClientRequest request = new ClientRequest();
        request.headCode = code;
        request.messageContent = data;
        // isShowUI is passed through unchanged as the request's ShowLoadUI value.
        request.ShowLoadUI = isShowUI;

        GameSocket.Instance.SendMsg(request);
    }
    /// <summary>
    /// 添加游戏服务器指令消息
    /// </summary>
    public void AddGateServerListener2(int code, LuaFunction function)
    {
        LuaFunction fun;
        if (luaFuntions2.TryGetValue(code, out fun))
        {
            LogUtil.info("lua函数已经注册");
        }
        else
        {
            luaFuntions2.Add(code, function);
        }
    }
    /// <summary>
    /// Unknown codes are ignored without logging; args are forwarded as the Lua call's arguments.
    /// </summary>
    public void CallMsgLuaFunction(int code, params object[] args)
    {
        LuaFunction fun;
        if (luaFuntions2.TryGetValue(code, out fun))
        {
            fun.Call(args);
        }
    }
    /// <summary>
    /// 添加游戏服务器http链接
    /// </summary>
    public void AddHttpServerListener(string code, LuaFunction function)
    {
        LuaFunction fun;
        if (luaFuntionStr.TryGetValue(code, out fun))
        {
            LogUtil.info("lua函数已经注册");
        }
        else
        {
            luaFuntionStr.Add(code, function);
            // Mirrors the socket path: an existing HTTP handler for this URL is removed before
            // OnHttpLuaFunction takes over.
            if (HttpEventHandle.Instance.GetNetCommandAction(code))
            {
                HttpEventHandle.Instance.RemoveNetResponse(code);
            }
            this.AddHttpServerListener(code, OnHttpLuaFunction);
        }
    }
    /// <summary>
    /// 调用游戏服务器http链接
    /// </summary>
    public void OnHttpLuaFunction(ClientResponse reponse)
    {
        LuaFunction fun;
        if (luaFuntionStr.TryGetValue(reponse.httpUrl, out fun))
        {
            if (fun != null)
            {
                // Lua receives the message alone, or the message plus httpUrl2 when that secondary
                // value is non-empty.
                if (string.IsNullOrEmpty(reponse.httpUrl2))
                {
                    fun.Call(reponse.message);
                }
                else
                {
                    fun.Call(reponse.message, reponse.httpUrl2);
                }
            }
            else
            {
                LogUtil.error("lua函数出错  LuaFunction error   ..  headCode=" + reponse.headCode);
            }
        }
        else
        {
            LogUtil.info("lua函数未注册");
        }
    }
    /// <summary>
    /// 发http请求
    /// </summary> 
    public void SendHttpRequest(string url, string json, string _token)
    {
        // A null or empty json sends a null body; otherwise it must parse as a flat object of
        // string values, e.g. {"id":"7"} becomes one entry id → "7".
        Dictionary<string, string> _body = null;
        if (!string.IsNullOrEmpty(json))
        {
            _body = JsonConvert.DeserializeObject<Dictionary<string, string>>(json);
        }

        SingletonMono<HttpEasePost>.Instance.POSTRequest(url, _body, _token);
    }
    #region
    /// <summary>
    /// One Lua handler per GameObject per event type; the dictionaries let Remove* find the
    /// function to dispose.
    /// </summary>
    private Dictionary<GameObject, LuaFunction> buttonsClick = new Dictionary<GameObject, LuaFunction>();
    private Dictionary<GameObject, LuaFunction> buttonsDown = new Dictionary<GameObject, LuaFunction>();
    private Dictionary<GameObject, LuaFunction> buttonsUp = new Dictionary<GameObject, LuaFunction>();
    public void AddClick(GameObject go, LuaFunction luafunc)
    {
        if (go == null || luafunc == null)
        {
            return;
        }
        // A second registration for the same object is logged and rejected, so the existing
        // handler remains bound.
        if (buttonsClick.ContainsKey(go))
        {
            LogUtil.error("重复注册同一个对象 按钮点击！！！！！");
            return;
        }
        buttonsClick.Add(go, luafunc);
        EventTriggerListener.Get(go).SetEventHandle(EnumTouchEventType.OnClick, delegate (GameObject _listener, object _args, object[] _params)
        {
            luafunc.Call(_listener);
        });
    }
    public void RemoveClick(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        LuaFunction luafunc;
        // Removing an object that was never registered is a no-op. On removal the trigger handler
        // is detached, the entry dropped, and the LuaFunction disposed to release its Lua
        // reference.
        if (buttonsClick.TryGetValue(go, out luafunc))
        {
            EventTriggerListener.Get(go).RemoveEventHandle(EnumTouchEventType.OnClick);
            buttonsClick.Remove(go);
            luafunc.Dispose();
            luafunc = null;
        }
    }
    public void AddBtnDown(GameObject go, LuaFunction luafunc)
    {
        if (go == null || luafunc == null)
        {
            return;
        }
        if (buttonsDown.ContainsKey(go))
        {
            LogUtil.error("重复注册同一个对象 按钮按下事件！！！！！");
            return;
        }
        buttonsDown.Add(go, luafunc);
        EventTriggerListener.Get(go).SetEventHandle(EnumTouchEventType.OnDown, delegate (GameObject _listener, object _args, object[] _params)
        {
            luafunc.Call(_listener);
        });
    }
    public void RemoveBtnDown(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        LuaFunction luafunc;
        if (buttonsDown.TryGetValue(go, out luafunc))
        {
            EventTriggerListener.Get(go).RemoveEventHandle(EnumTouchEventType.OnDown);
            buttonsDown.Remove(go);
            luafunc.Dispose();
            luafunc = null;
        }
    }
    public void AddBtnUp(GameObject go, LuaFunction luafunc)
    {
        if (go == null || luafunc == null)
        {
            return;
        }
        if (buttonsUp.ContainsKey(go))
        {
            LogUtil.error("重复注册同一个对象 按钮按起事件！！！！！");
            return;
        }
        buttonsUp.Add(go, luafunc);
        EventTriggerListener.Get(go).SetEventHandle(EnumTouchEventType.OnUp, delegate (GameObject _listener, object _args, object[] _params)
        {
            luafunc.Call(_listener);
        });
    }
    public void RemoveBtnUp(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        LuaFunction luafunc;
        if (buttonsUp.TryGetValue(go, out luafunc))
        {
            EventTriggerListener.Get(go).RemoveEventHandle(EnumTouchEventType.OnUp);
            buttonsUp.Remove(go);
            luafunc.Dispose();
            luafunc = null;
        }
    }
    #endregion
    //------------------设置文字与图片--------------

    #region 
    public void LoadImage(string path, Image image)
    {
        // The coroutine is started from the main-thread queue so LoadImage can be called from
        // other threads.
        Loom.QueueOnMainThread(() =>
        {
            SingletonMono<CoroutineController>.Instance.StartCoroutine(LoadImg(path, image));
        });
    }
    IEnumerator LoadImg(string path, Image _image)
    {
        WWW www = new WWW(path);
        yield return www;
        if (www != null)
        {
            // On a download error the request is disposed and the coroutine ends, leaving the
            // Image's sprite unchanged.
            if (www.error != null)
            {
                LogUtil.debug("error is :" + www.error);
                LogUtil.debug("没有加载到图片");
                www.Dispose();
                yield break;
            }
            Texture2D tex = www.texture;
            www.Dispose();
            byte[] b = tex.EncodeToPNG();
            // The sprite covers the whole texture with its pivot at the bottom-left corner (0,0).
            Sprite sp = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.0f, 0.0f));
            if (_image != null)
            {
                _image.sprite = sp;
            }
            else
            {
                LogUtil.debug("Image为null");
            }
        }
        else
        {
            LogUtil.debug("没有加载到图片");
        }
    }
    public Sprite GetSprite(string path)
    {
        Sprite _sprite = null;
        // The path is relative to a Resources folder; a missing asset or one of another type gives
        // null.
        _sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
        return _sprite;
    }


    //Debug输出相关
    public void LogUtils(string data)
    {
        LogUtil.debug(data);
    }
    public void LogUtilError(string data)
    {
        LogUtil.error(data);
    }
    /// <summary>
    /// The comparison is on System.Object, so it is a plain reference check: a destroyed Unity
    /// object that is still referenced returns false.
    /// </summary>
    public bool isNull(System.Object _obj)
    {
        if (_obj == null)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns the sibling index of the last child, which is childCount - 1; with 3 children it
    /// returns 2, and with none it returns 0.
    /// </summary>
    public int SetLayerBestTop(Transform transF)
    {
        int num = 0;
        int childCount = transF.childCount - 1;
        if (childCount >= 0)
        {
            Transform transNode = transF.GetChild(childCount);
            num = transNode.transform.GetSiblingIndex();
        }

        return num;
    }
    #endregion
    //--------------------------------------

    #region
    public void loadTexture(string name, Image image)
    {
        // The preloaded "atl_ui" atlas is tried first; only a sprite missing from it triggers an
        // asynchronous bundle load, and a missing atlas skips loading entirely.
        GameObject go = Singleton<AssetBundlePreLoad>.Instance.GetGameObject("atl_ui");
        if (go != null)
        {
            SpriteData spData = go.GetComponent<SpriteData>();
            Sprite sp = spData.GetSprite(name);
            if (sp != null)
            {
                image.sprite = sp;
            }
            else
            {
                ResourceInfo info = ResourceManager.getInfoById(name);
                if (info!=null)
                {
                    // The Image is queued on the shared ResourceInfo, and onLoaderCompleteHandler
                    // later takes it from the front of assetParams.
                    info.assetParams.Add(image);
                    LoaderManager.instance().loadInfo(info, onLoaderCompleteHandler);
                }else
                {
                    LogUtil.error("资源为空 !!name："+name);
                }
                
            }
        }
        else
        {
            LogUtil.error("atlas is null !!");
        }
    }
    public void onLoaderCompleteHandler(ResourceInfo info)
    {
        AssetBundleInfo _info = info as AssetBundleInfo;
        List<object> assetParams = info.assetParams;
        // Pops entries from the front until it finds an Image, assigns the sprite, removes it and
        // stops. With [SpriteRenderer, ImageA, ImageB] it discards the SpriteRenderer, sets
        // ImageA, removes it and leaves ImageB queued.
        if(assetParams != null && assetParams.Count > 0)
        {
            var count = assetParams.Count;
            for(int i = 0; i < count; i ++)
            {
                if(assetParams[0] is Image)
                {
                    Image image = (Image)assetParams[0];
                    Sprite sp = _info.assetBundle.LoadAsset<Sprite>(info.id);
                    image.sprite = sp;
                    info.assetParams.RemoveAt(0);
                    break;
                }else
                {
                    info.assetParams.RemoveAt(0);
                }
            }
        }
    }
    #endregion
    #region  根据设计尺寸设置图片
    /// <summary>
    /// Same flow as loadTexture, but the Image is resized to the sprite's native pixel size both
    /// for atlas hits and for bundle loads.
    /// </summary>
    public void loadTexture1(string name, Image image)
    {
        GameObject go = Singleton<AssetBundlePreLoad>.Instance.GetGameObject("atl_ui");
        if (go != null)
        {
            SpriteData spData = go.GetComponent<SpriteData>();
            Sprite sp = spData.GetSprite(name);
            if (sp != null)
            {
                image.sprite = sp;
                image.SetNativeSize();
            }
            else
            {
                ResourceInfo info = ResourceManager.getInfoById(name);
                if (info!=null)
                {
                    info.assetParams.Add(image);
                    LoaderManager.instance().loadInfo(info, onLoaderCompleteHandler1);
                }else
                {
                    LogUtil.debug("资源为空!!");
                }
            }
        }
        else
        {
            LogUtil.error("atlas is null !!");
        }
    }
    public void onLoaderCompleteHandler1(ResourceInfo info)
    {
        AssetBundleInfo _info = info as AssetBundleInfo;
        List<object> assetParams = info.assetParams;
        if(assetParams != null && assetParams.Count > 0)
        {
            var count = assetParams.Count;
            for(int i = 0; i < count; i ++)
            {
                if(assetParams[0] is Image)
                {
                    Image image = (Image)assetParams[0];
                    Sprite sp = _info.assetBundle.LoadAsset<Sprite>(info.id);
                    image.sprite = sp;
                    image.SetNativeSize();
                    info.assetParams.RemoveAt(0);
                    break;
                }
                else
                {
                    info.assetParams.RemoveAt(0);
                }
            }
        }
    }
    #endregion
    #region 替换内置字体材料
    /// <summary>
    /// No atlas lookup: the material always comes from the resource's bundle, loaded under the
    /// resource id.
    /// </summary>
    public void loadMaterial(string name, Image image)
    {
        ResourceInfo info = ResourceManager.getInfoById(name);
        if (info != null)
        {
            info.assetParams.Add(image);
            LoaderManager.instance().loadInfo(info, onLoaderCompleteMaterial);
        }
        else
        {
            LogUtil.debug("资源为空!!");
        }
    }
    /// <summary>
    /// Uses the same front-pop scan as the sprite handlers, but assigns a Material to
    /// Image.material.
    /// </summary>
    public void onLoaderCompleteMaterial(ResourceInfo info)
    {
        AssetBundleInfo _info = info as AssetBundleInfo;
        List<object> assetParams = info.assetParams;
        if(assetParams != null && assetParams.Count > 0)
        {
            var count = assetParams.Count;
            for(int i = 0; i < count; i ++)
            {
                if(assetParams[0] is Image)
                {
                    Image image = (Image)assetParams[0];
                    Material mat = _info.assetBundle.LoadAsset<Material>(info.id);
                    image.material = mat;
                    info.assetParams.RemoveAt(0);
                    break;
                }
                else
                {
                    info.assetParams.RemoveAt(0);
                }
            }
        }
    }
    #endregion
    #region  从缓存中加载图片
    /// <summary>
    /// Loads directly from an already available bundle; gives null if the bundle has no Sprite with
    /// that name.
    /// </summary>
    public Sprite loadSprite(AssetBundle info, string name)
    {
        return info.LoadAsset<Sprite>(name);
    }
    #endregion
    #region 视频播放
    public void PlayVideo(string path, Action firstCallBack = null, Action endCallBack = null)
    { 
        string _path=null;
        // Android and iOS read videos from persistentDataPath, and other platforms from
        // streamingAssetsPath; "intro" on Android becomes persistentDataPath + "/intro.mp4".
        if (Application.platform == RuntimePlatform.Android)
        {
            _path = Application.persistentDataPath;
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _path = Application.persistentDataPath;
        }else
        {
            _path = Application.streamingAssetsPath;
        }

        SingletonMono<Mp4Player>.Instance.Play(_path + "/" + path + ".mp4", firstCallBack, endCallBack);
    }
    #endregion
    #region  图片
    /// <summary>
    /// SpriteRenderer version of loadTexture; its handler scans assetParams for SpriteRenderer
    /// entries.
    /// </summary>
    public void loadTexture2(string name, SpriteRenderer spRender)
    {
        GameObject go = Singleton<AssetBundlePreLoad>.Instance.GetGameObject("atl_ui");
        if (go != null)
        {
            SpriteData spData = go.GetComponent<SpriteData>();
            Sprite sp = spData.GetSprite(name);
            if (sp != null)
            {
                spRender.sprite = sp;
            }
            else
            {
                ResourceInfo info = ResourceManager.getInfoById(name);
                if (info!=null)
                {
                    info.assetParams.Add(spRender);
                    LoaderManager.instance().loadInfo(info, onLoaderCompleteHandler2);
                }else
                {
                    LogUtil.debug("资源为空!!");
                }
                
            }
        }
        else
        {
            LogUtil.error("atlas is null !!");
        }
    }
    public void onLoaderCompleteHandler2(ResourceInfo info)
    {
        AssetBundleInfo _info = info as AssetBundleInfo;
        List<object> assetParams = info.assetParams;
        if(assetParams != null && assetParams.Count > 0)
        {
            var count = assetParams.Count;
            for(int i = 0; i < count; i ++)
            {
                if(assetParams[0] is SpriteRenderer)
                {
                    SpriteRenderer image = (SpriteRenderer)assetParams[0];
                    Sprite sp = _info.assetBundle.LoadAsset<Sprite>(info.id);
                    image.sprite = sp;
                    info.assetParams.RemoveAt(0);
                    break;
                }
                else
                {
                    info.assetParams.RemoveAt(0);
                }
            }
        }
    }
    #endregion
    #region  获取图片
    /// <summary>
    /// Atlas-only lookup with no bundle fallback: returns null when the atlas is missing or does
    /// not contain the name.
    /// </summary>
    public Sprite getSprite(string name)
    {
        GameObject go = Singleton<AssetBundlePreLoad>.Instance.GetGameObject("atl_ui");
        Sprite sprite = null;
        if (go != null)
        {
            SpriteData spData = go.GetComponent<SpriteData>();
            sprite = spData.GetSprite(name);
        }
        else
        {
            LogUtil.error("atlas is null !!");
        }
        return sprite;
    }
    #endregion
    #region  Tex3加载
    /// <summary>
    /// Instead of a component, a Lua callback is queued; it receives the loaded Sprite when the
    /// bundle arrives.
    /// </summary>
    public void loadTexture3(string name, LuaFunction function)
    {
        ResourceInfo info = ResourceManager.getInfoById(name);
        if (info != null)
        {
            info.assetParams.Add(function);
            LoaderManager.instance().loadInfo(info, onLoaderCompleteHandler3);
        }
        else
        {
            LogUtil.debug("资源为空!!");
        }
    }
    public void onLoaderCompleteHandler3(ResourceInfo info)
    {
        AssetBundleInfo _info = info as AssetBundleInfo;
        List<object> assetParams = info.assetParams;
        if (assetParams != null && assetParams.Count > 0)
        {
            var count = assetParams.Count;
            for (int i = 0; i < count; i++)
            {
                if (assetParams[0] is LuaFunction)
                {
                    LuaFunction luafunction = (LuaFunction)assetParams[0];
                    Sprite sp = _info.assetBundle.LoadAsset<Sprite>(info.id);
                    // After the callback runs, the bundle is recorded under info.id so
                    // UnloadTexture3Budle can later release it by that name.
                    luafunction.Call(sp);
                    info.assetParams.RemoveAt(0);
                    Utils.Set<string, AssetBundleInfo>(LoadTexture3Budle, info.id, _info);
                    break;
                }
                else
                {
                    info.assetParams.RemoveAt(0);
                }
            }
        }
    }
    /// <summary>
    /// Holds bundles loaded through loadTexture3, keyed by resource id, until UnloadTexture3Budle
    /// is called.
    /// </summary>
    Dictionary<string, AssetBundleInfo> LoadTexture3Budle = new Dictionary<string, AssetBundleInfo>();
    /// <summary>
    /// 卸载资源包
    /// </summary>
    public void UnloadTexture3Budle(string name)
    {
        // Unknown names are ignored. Clearing isLoaded and isLoading makes a later request load
        // the bundle again, and Unload(false) frees the bundle while keeping assets already taken
        // from it, such as sprites in use.
        if (LoadTexture3Budle.ContainsKey(name))
        {
            AssetBundleInfo _info = LoadTexture3Budle[name];
            _info.isLoaded = false;
            _info.isLoading = false;
            _info.assetBundle.Unload(false);
            LoadTexture3Budle.Remove(name);

        }
    }
    #endregion
    #region  播放动画
    public void loadAnimator(string name, Animator anim)
    {
        // The name is lowercased before the lookup, so "Hero_Idle" looks up "hero_idle".
        ResourceInfo info = ResourceManager.getInfoById(name.ToLower());
        if (info != null)
        {
            info.assetParams.Add(anim);
            LoaderManager.instance().loadInfo(info, onLoaderAnimCompleteHandler1);
        }
        else
        {
            LogUtil.debug("动画资源为空!!");
        }
    }
    /// <summary>
    /// Pops entries until it reaches an Animator, then assigns the RuntimeAnimatorController stored
    /// in the bundle under the resource id.
    /// </summary>
    public void onLoaderAnimCompleteHandler1(ResourceInfo info)
    {
        AssetBundleInfo _info = info as AssetBundleInfo;
        System.Collections.Generic.List<object> assetParams = info.assetParams;
        if(assetParams != null && assetParams.Count > 0)
        {
            var count = assetParams.Count;
            for(int i = 0; i < count; i ++)
            {
                if(assetParams[0] is Animator)
                {
                    Animator image = (Animator)assetParams[0];
                    RuntimeAnimatorController rac = _info.assetBundle.LoadAsset<RuntimeAnimatorController>(info.id);
                    image.runtimeAnimatorController = rac;
                    info.assetParams.RemoveAt(0);
                    break;
                }
                else
                {
                    info.assetParams.RemoveAt(0);
                }
            }
        }
    }
    #endregion
}
