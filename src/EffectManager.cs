/*
 * Plays particle effects packaged in asset bundles. PlayParticleEffect looks up the resource entry
 * by lowercased path, queues an EffectInfo on that entry's assetParams and asks the loader for the
 * bundle. onLoaderCompleteHandler then takes from that queue, instantiates the prefab under the
 * stored parent and attaches ParticleAutoDestroy for cleanup. playABEffect loads and instantiates
 * without a parent and hands the instance to a callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EffectInfo
{
    public string _path { get; set; }  //路径
    public Transform _parent { get; set; }  //父物体  
    public bool _isLoop { get; set; }  //是否循环
    public Action _callBack { get; set; } //回调事件
}

/// <summary>
/// 特效管理器
/// </summary>
public class EffectManager
{
    /// <summary>
    /// 资源信息字典(所有)
    /// </summary>
    private Dictionary<string, GameObject> AssetInfoDic = new Dictionary<string, GameObject>();


    /// <summary>
    /// 获取特效的gameobject实例
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public GameObject GetGameObject(string name)
    {
        GameObject go = null;
        // Keys are matched in lowercase; an unknown name returns null.
        string lowerName = name.ToLower();
        if (AssetInfoDic.ContainsKey(lowerName))
        {
            go = AssetInfoDic[lowerName];
        }
        return go;
    }

    public static void PlayParticleEffect(string resPath, GameObject parent, bool isLoop = false, System.Action callBack = null)
    {
        string resKey = resPath.ToLower();

        ResourceInfo info = ResourceManager.getInfoById(resKey);
        if (info != null)
        {
            EffectInfo effectInfo = new EffectInfo();
            effectInfo._path = resPath;
            effectInfo._parent = parent.transform;
            effectInfo._isLoop = isLoop;
            effectInfo._callBack = callBack;

            // The request is queued on the shared resource entry, so several plays of the same
            // effect made before loading finishes line up in order.
            info.assetParams.Add(effectInfo);

            LoaderManager.instance().loadInfo(info, onLoaderCompleteHandler, null, 1);
        }
        else
        {
            LogUtil.debug("资源为空!!");
        }
    }







    public static void PlayParticleEffect(string resPath, GameObject parent, Vector3 pos, bool isLoop = false, System.Action callBack = null)
    {
    }

    /// <summary>
    /// 从指定的父节点中找到所有的特效进行播放
    /// </summary>
    public static void PlayEffect(Transform parent)
    {
        // Only systems on active objects are found, since GetComponentsInChildren is called
        // without includeInactive.
        var particleSyss = parent.GetComponentsInChildren<ParticleSystem>();
        foreach (var item in particleSyss)
        {
            item.Play();
        }
    }








    /// <summary>
    /// 资源加载完成回调
    /// </summary>
    /// <param name="info"></param>
    public static void onLoaderCompleteHandler(ResourceInfo info)
    {

        AssetBundleInfo abInfo = info as AssetBundleInfo;

        List<object> tempParamsList = info.assetParams;
        // Entries are taken from the front. Leading entries that are not EffectInfo are removed
        // and skipped, and the first EffectInfo found is instantiated and removed before
        // returning, so each completion call handles at most one effect.
        if (tempParamsList != null && tempParamsList.Count > 0)
        {
            int count = tempParamsList.Count;
            for (int i = 0; i < count; i++)
            {
                if (tempParamsList[0] is EffectInfo)
                {
                    EffectInfo data = (EffectInfo)tempParamsList[0];

                    // The prefab is looked up in the bundle by the entry's id.
                    GameObject p = abInfo.assetBundle.LoadAsset<GameObject>(info.id);
                    GameObject go = GameObject.Instantiate(p, data._parent);
                    // Resetting to unit scale at the parent's origin places the effect on the
                    // parent regardless of the prefab's stored transform.
                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = Vector3.zero;
                    // Added at runtime so the instance removes itself once all its particle
                    // systems stop, unless isLoop is set.
                    ParticleAutoDestroy be = go.AddComponent<ParticleAutoDestroy>();
                    be.isLoop = data._isLoop;
                    if (data._callBack != null)
                    {
                        go.GetComponent<ParticleAutoDestroy>().SetCallBack(data._callBack);
                    }
                    info.assetParams.RemoveAt(0);
                    return;
                }

                else
                {
                    info.assetParams.RemoveAt(0);
                }
            }
        }
    }

    static public void playABEffect(string name, Action<GameObject> callBack) {

        GameObject prefab = null;

        string resKey = name.ToLower();
        
        ResourceInfo info = ResourceManager.getInfoById(resKey);
        // An unknown name does nothing, and the callback is never called.
        if (info != null)
        {
            LoaderManager.instance().loadInfo(info, (r) =>
            {                
                AssetBundleInfo abInfo = r as AssetBundleInfo;
                var res = abInfo.assetBundle.LoadAsset<GameObject>(r.id);
                prefab = GameObject.Instantiate<GameObject>(res);

                callBack(prefab);
                
            }, null, 1);
        }
    }
}
