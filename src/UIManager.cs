/*
 * Keeps one persistent UI root and a table of open screens by name. The root holds a camera-space
 * Canvas, its own camera and one child transform per EnumLayer value. CheckRoot rebuilds the root,
 * the layers and the table whenever the root object is gone, so each path that needs a layer calls
 * it first. OpenUI either refreshes an open screen or loads the prefab from Resources or an
 * AssetBundle and hands it to CreateUI. The close methods drop table entries and call Release on
 * each screen's BaseUI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 界面管理：界面根节点（Canvas、UI 相机、每个层级一个父节点），按名字打开、查找、关闭界面
/// </summary>
public class UIManager : Singleton<UIManager>
{
    /// <summary>
    /// 打开界面时从 Resources 还是 AssetBundle 加载（在调用 OpenUI 时读取）
    /// </summary>
    public EnumLoadType loadtype = EnumLoadType.L_Resources;

    /// <summary>
    /// 是否刘海屏
    /// </summary>
    public bool isHaveLiuHaiSceen;

    private GameObject uiRoot;
    private Camera uiCamera;
    private Dictionary<EnumLayer, Transform> layers = new Dictionary<EnumLayer, Transform>();
    private Dictionary<string, GameObject> uiDic = new Dictionary<string, GameObject>();

    public Camera UICamera
    {
        get
        {
            CheckRoot();
            return uiCamera;
        }
    }

    /// <summary>
    /// 根节点不存在（第一次用或场景被清掉）时创建
    /// </summary>
    private void CheckRoot()
    {
        // Unity's overloaded null check treats a destroyed root as missing, so a root destroyed
        // with its scene is built again here.
        if (uiRoot != null)
            return;
        uiRoot = new GameObject("UIRoot");
        GameObject.DontDestroyOnLoad(uiRoot);
        uiCamera = new GameObject("UICamera").AddComponent<Camera>();
        uiCamera.transform.SetParent(uiRoot.transform, false);
        Canvas canvas = uiRoot.AddComponent<Canvas>();
        canvas.renderMode = RenderMode.ScreenSpaceCamera;
        canvas.worldCamera = uiCamera;
        uiRoot.AddComponent<CanvasScaler>();
        uiRoot.AddComponent<GraphicRaycaster>();
        layers.Clear();
        foreach (EnumLayer layer in Enum.GetValues(typeof(EnumLayer)))
        {
            GameObject layerGo = new GameObject(layer.ToString(), typeof(RectTransform));
            layerGo.transform.SetParent(uiRoot.transform, false);
            layers[layer] = layerGo.transform;
        }
        // Screens recorded under an old root are forgotten, since they hung from that root's
        // layers.
        uiDic.Clear();
    }

    /// <summary>
    /// 打开界面：已打开的重新设置参数；否则加载名为 uiName 的预制体，挂上同名的 BaseUI 类（没有则挂 LuaBaseUI）
    /// </summary>
    public void OpenUI(string uiName, bool isShow, params object[] uiParams)
    {
        GameObject go = GetUIGameObject(uiName);
        if (go != null)
        {
            BaseUI baseUI = go.GetComponent<BaseUI>();
            if (isShow)
                baseUI.show();
            // An open screen is not reloaded: its parameters are applied again, and isShow false
            // leaves its current visibility as it is.
            baseUI.SetUIWhenOpenning(uiParams);
            return;
        }
        if (loadtype == EnumLoadType.L_Resources)
        {
            CreateUI(uiName, isShow, Resources.Load<GameObject>(uiName), uiParams);
        }
        else
        {
            // AssetBundle 的资源 id 是小写的界面名
            string id = uiName.ToLower();
            LoaderManager.instance().load(id, (ResourceInfo info) =>
            {
                AssetBundleInfo asset = info as AssetBundleInfo;
                // A load result that is not an AssetBundleInfo gives a null prefab, which CreateUI
                // reports as not found.
                CreateUI(uiName, isShow, asset == null ? null : asset.assetBundle.LoadAsset<GameObject>(id), uiParams);
            }, null, 1);
        }
    }

    private void CreateUI(string uiName, bool isShow, GameObject prefab, object[] uiParams)
    {
        if (prefab == null)
        {
            LogUtil.error("没有找到界面：" + uiName);
            return;
        }
        CheckRoot();
        GameObject go = GameObject.Instantiate(prefab, layers[EnumLayer.Scene], false);
        // LuaBaseUI 按物体名找 Lua 表，所以挂脚本前先改名
        go.name = uiName;
        uiDic[uiName] = go;
        BaseUI baseUI = go.GetComponent<BaseUI>();
        if (baseUI == null)
        {
            // Type.GetType with a plain name searches only the executing assembly and the core
            // library, so the screen class must have exactly that name with no namespace. Any
            // other result, or a type not derived from BaseUI, falls back to LuaBaseUI.
            Type type = Type.GetType(uiName);
            if (type == null || !typeof(BaseUI).IsAssignableFrom(type))
                type = typeof(LuaBaseUI);
            baseUI = (BaseUI)go.AddComponent(type);
        }
        // Hiding comes after the component is added, so on an active instance the script has
        // already run Awake; SetUIWhenOpenning is called either way.
        if (!isShow)
            go.SetActive(false);
        baseUI.SetUIWhenOpenning(uiParams);
    }

    /// <summary>
    /// 取已打开的界面脚本，没打开返回 null
    /// </summary>
    public T GetUI<T>(string uiName) where T : BaseUI
    {
        GameObject go = GetUIGameObject(uiName);
        return go == null ? null : go.GetComponent<T>();
    }

    public GameObject GetUIGameObject(UIModuleEnum uiModule)
    {
        return GetUIGameObject(uiModule.ToString());
    }

    public GameObject GetUIGameObject(string uiName)
    {
        GameObject go;
        if (!uiDic.TryGetValue(uiName, out go))
            return null;
        // An entry whose object was destroyed elsewhere compares equal to null, so it is dropped
        // from the table and treated as not open.
        if (go == null)
        {
            uiDic.Remove(uiName);
            return null;
        }
        return go;
    }

    /// <summary>
    /// 关闭（销毁）界面
    /// </summary>
    public void CloseUI(string uiName)
    {
        GameObject go = GetUIGameObject(uiName);
        if (go == null)
            return;
        // The entry is removed before Release, so from this point the name is free for a new
        // OpenUI.
        uiDic.Remove(uiName);
        go.GetComponent<BaseUI>().Release();
    }

    public void CloseUIAll()
    {
        // The keys are copied first because CloseUI removes entries from uiDic, and removing
        // entries while iterating the dictionary itself would throw.
        foreach (string uiName in new List<string>(uiDic.Keys))
            CloseUI(uiName);
    }

    /// <summary>
    /// 关闭除 keepName 以外的所有界面
    /// </summary>
    public void CloseUIAllAndBao(string keepName)
    {
        foreach (string uiName in new List<string>(uiDic.Keys))
        {
            if (uiName != keepName)
                CloseUI(uiName);
        }
    }

    /// <summary>
    /// 把界面移到某个层级下
    /// </summary>
    public void LayerChange(GameObject go, EnumLayer layer)
    {
        CheckRoot();
        go.transform.SetParent(layers[layer], false);
    }
}
