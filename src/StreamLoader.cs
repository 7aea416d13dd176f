/*
 * Downloads one resource with WWW and reports the outcome through its events: load stores the info
 * and URL and starts the coroutine, which raises at most one of the error or complete events when
 * the request ends. dispose frees the request and hands this object back to ResourceManager's
 * loader pool.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 用 WWW 下载一个资源(LoaderManager.baseAssetURL + path), 完成或出错时通知 LoaderManager
/// </summary>
public class StreamLoader : MonoBehaviour
{
    public event Action<StreamLoader> OnLoadCompleteHandler;
    public event Action<StreamLoader, string> OnIOErrorHandlerr;

    public ResourceInfo _resourceInfo;
    public string _url;
    public WWW www;
    public AssetBundle buddle;

    public void load(string url, ResourceInfo info)
    {
        _resourceInfo = info;
        //iswww 的资源路径本身就是完整地址
        _url = info.iswww ? url : LoaderManager.baseAssetURL + url;
        StartCoroutine(loading());
    }

    private IEnumerator loading()
    {
        www = new WWW(_url);
        yield return www;
        string error = www.error;
        if (error == null && _resourceInfo.type == 2)
        {
            // Type 2 resources must be AssetBundles, so bytes that do not load as one are reported
            // as an error instead of a completion.
            buddle = AssetBundle.LoadFromMemory(www.bytes);
            if (buddle == null)
                error = "不是AssetBundle文件";
        }
        if (error != null)
        {
            if (OnIOErrorHandlerr != null)
                OnIOErrorHandlerr(this, error);
        }
        else if (OnLoadCompleteHandler != null)
        {
            OnLoadCompleteHandler(this);
        }
    }

    //用完后回收到加载器缓存池
    public void dispose()
    {
        if (www != null)
            www.Dispose();
        www = null;
        buddle = null;
        _resourceInfo = null;
        _url = null;
        ResourceManager.recycleLoader(gameObject);
    }
}
