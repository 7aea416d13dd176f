/*
 * Caches prefab GameObjects loaded from asset bundles, keyed by resource id. AssetBundleLoad
 * lowercases the name, looks up its ResourceInfo and hands it to the loader with
 * onLoaderCompleteHandler as the completion callback; the handler loads the asset named by the id
 * and stores it. isGameObject and GetGameObject also lowercase their argument, so they find an
 * entry only when the stored id is lowercase.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Spine;


public class AssetBundlePreLoad : Singleton<AssetBundlePreLoad>
{
    private Dictionary<string, GameObject> AssetInfoDic = new Dictionary<string, GameObject>();


    public AssetBundlePreLoad()
    {
    }

    //判断资源缓存池中是否存在该资源
    public bool isGameObject(string name)
    {
        GameObject CloneGameObject = null;
        string lowerName = name.ToLower();
        if (AssetInfoDic.TryGetValue(lowerName, out CloneGameObject))
        {
            return true;
        }
        return false;
    }

    //根据资源名字，获取该资源
    public GameObject GetGameObject(string  name)
    {
        GameObject CloneGameObject = null;
        string lowerName = name.ToLower();
        if (AssetInfoDic.TryGetValue(lowerName, out CloneGameObject))
        {
            return CloneGameObject;
        }
        return CloneGameObject;
    }


    //资源的预加载
    public void AssetBundleLoad(string name)
    {
        string lowerName = name.ToLower();
        ResourceInfo resourceInfo = ResourceManager.getInfoById(lowerName);
        if (resourceInfo != null)
        {

            LoaderManager.instance().loadInfo(resourceInfo, onLoaderCompleteHandler, null, 1);
        }
        else
        {
            LogUtil.debug("预加载" + name + "资源为空!!");

        }
    }

    public void onLoaderCompleteHandler(ResourceInfo info)
    {
        AssetBundleInfo abInfo = info as AssetBundleInfo;
        if (abInfo != null)
        {
 
            GameObject go = abInfo.assetBundle.LoadAsset<GameObject>(info.id);
            // Skipping ids already cached keeps Dictionary.Add from throwing on a duplicate key.
            if (!isGameObject(info.id))
            {
                  AssetInfoDic.Add(info.id, go);
            }
          
        }
    }
}
