/*
 * Drives resource downloads through a single shared manager that caps how many loaders run at once
 * and queues the rest by priority. A request looks up a ResourceInfo by id, stores its complete
 * and error callbacks under that id, and starts a loader if a slot is free. Otherwise it queues
 * the resource. When a loader finishes or fails, its handler frees the slot, stores the result on
 * the ResourceInfo and calls and clears every callback stored for that id. It then starts the next
 * queued resource, so queued work advances only as running loads end.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.Networking;
public class LoaderManager
{
    /// <summary>
    /// Created by the static initializer while _instance is still null; any later construction
    /// throws in the constructor.
    /// </summary>
    private static LoaderManager _instance = new LoaderManager();
    public static int count = 0;
    private int _currentCount = 0;

    /// <summary>
    /// Upper bound on loaders running at once, compared against _currentCount.
    /// </summary>
    public int maxQueue = 10;
    /// <summary>
    /// Callbacks are kept per resource id, so all requests for one resource are served by a single
    /// download.
    /// </summary>
    private Caller _completeCaller;
    private Caller _progressCaller;
    private Caller _errorCaller;
    private LinkedList<ResourceInfo> _queueArray;
    private LinkedList<ResourceInfo> _highQueue;

    public LinkedList<StreamLoader> loaders;
    public static string baseAssetURL;

    public LoaderManager()
    {
        if (_instance != null)
        {
            throw new Exception("LoaderManager 单例  ");
        }
			
        _queueArray = new LinkedList<ResourceInfo>();
        _highQueue = new LinkedList<ResourceInfo>();

        loaders = new LinkedList<StreamLoader>();

        _completeCaller = new Caller();
        _progressCaller = new Caller();
        _errorCaller = new Caller();
    }

    static public LoaderManager instance()
    { 
        return _instance;
    }

    public void checkDownLoad()
    { 

    }
    public ResourceInfo load(string resId, Action<ResourceInfo> complete, Action<ResourceInfo> error, int loadLevel)
    {
        ResourceInfo resourceInfo = ResourceManager.getInfoById(resId);
        if (resourceInfo == null)
        {
            LogUtil.error("没有找到" + resId + "文件");
            return null;
        }
        loadInfo(resourceInfo, complete, error, loadLevel);

        return resourceInfo;
    }
    public ResourceInfo load(string resId, Action<ResourceInfo>complete, int loadLevel)
    {
        ResourceInfo resourceInfo = ResourceManager.getInfoById(resId);
        if (resourceInfo == null)
        {
            LogUtil.error("没有找到" + resId + "文件");
            return null;
        }
        loadInfo(resourceInfo, complete, null, loadLevel);

        return resourceInfo;
    }

    public void loadInfo(ResourceInfo info, Action<ResourceInfo> complete, Action<ResourceInfo> error = null, int loadLevel = 1)
    {
        // An already loaded resource calls complete at once, before its reference count is raised,
        // and registers nothing.
        if (info.isLoaded)
        {
            complete(info);
            info.addReference();
        }
        else if (info.isLoading)
        {
            _completeCaller.addCall(info.id, complete);
            _errorCaller.addCall(info.id, error); 
        }
        else
        {
            _completeCaller.addCall(info.id, complete);
            _errorCaller.addCall(info.id, error); 
            // Lazy resources keep their callbacks but start no download here.
            if (!info.isLasyLoader())
            {
                addLoader(info, loadLevel); 
            }
        }
    }

    public void addLoader(ResourceInfo info, int loadLevel)
    { 
        if (info.isLoading)
        {
            return;
        }
        else if (!loadResource(info))
        {
            // With every slot taken, the resource is queued and marked loading, so later requests
            // only add callbacks instead of queuing it twice.
            addQueue(info, loadLevel);
            info.isLoading = true;
        }
    }

    private bool loadResource(ResourceInfo info)
    {
        if (_currentCount < maxQueue)
        {
            StreamLoader loader = ResourceManager.getBaseLoader();
            if (loader != null)
            { 
                loader.OnLoadCompleteHandler += onCompleteHandler;
                loader.OnIOErrorHandlerr += onIOErrorHandler;

                loader.load(info.path, info);
                loaders.AddLast(loader);
                _currentCount++;
                info.isLoading = true;
            }
            else
            {
                throw new Exception("未知文件类型" + info.type);
            }
            return true;
        }
        else
        {
            return false;
        }
    }

    public void addQueue(ResourceInfo info, int loadLevel)
    { 
        // Queue position by level: 0 goes to the front of the high queue, 1 to its back, 2 to the
        // front of the normal queue, and 3 or more to its back.
        if (loadLevel >= 3)
        {
            _queueArray.AddLast(info);
        }
        else if (loadLevel == 0)
        {
            _highQueue.AddFirst(info);
        }
        else if (loadLevel == 1)
        {
            _highQueue.AddLast(info);
        }
        else if (loadLevel == 2)
        {
            _queueArray.AddFirst(info);
        }
    }

    private void loadNext()
    { 
        // The high queue is fully drained before the normal one, and at most one resource starts
        // per call, matching the single slot the finished loader freed.
        if (_highQueue.Count > 0)
        {
            if (loadResource(_highQueue.First.Value))
            {
                _highQueue.RemoveFirst();
            }
            return;
        }

        if (_queueArray.Count > 0)
        {
            if (loadResource(_queueArray.First.Value))
            {
                _queueArray.RemoveFirst();
            }
        }
    }
     
    private void onCompleteHandler(StreamLoader loader)
    {
        ResourceInfo info = loader._resourceInfo;
        // The type code picks which result the loader hands over: 1 stores UTF-8 text decoded from
        // the downloaded bytes, 2 the asset bundle, 3 the raw bytes.
        if (info.type == 1)
        {
            JSONInfo jsonInfo = info as JSONInfo;
            if (loader.www != null)
                jsonInfo.jsonText = System.Text.Encoding.UTF8.GetString(loader.www.bytes); 
        }
        else if (info.type == 2)
        {
            AssetBundleInfo assetBundleInfo = info as AssetBundleInfo;
            assetBundleInfo.assetBundle = loader.buddle;
        }
        else if (info.type == 3)
        {
            BytesInfo ByteInfo = info as BytesInfo;
            ByteInfo.bytes = loader.www.bytes;
        }
        info.isLoaded = true;
        info.isLoading = false;
        _currentCount--; 
        // Handlers are detached before the loader is disposed, so it no longer reports to this
        // manager.
        loader.OnLoadCompleteHandler -= onCompleteHandler;
        loader.OnIOErrorHandlerr -= onIOErrorHandler;

        // An exception thrown by a callback is logged, and the finally block still clears the
        // callbacks and starts the next queued load.
        try
        {
            if (info != null)
            {
                _completeCaller.call(info.id, info);
            }
        }
        catch (Exception e)
        {
            LogUtil.error(e.ToString());
        }
        finally
        {
            if (info != null)
            {
                _completeCaller.removeAllCall(info.id);
                _errorCaller.removeAllCall(info.id);
            }
            loaders.Remove(loader);
            loader.dispose();
            loadNext();
        }
    }

    private void onIOErrorHandler(StreamLoader loader, string text)
    {
        _currentCount--;
        loader.OnLoadCompleteHandler -= onCompleteHandler;
        loader.OnIOErrorHandlerr -= onIOErrorHandler;

        if (loader._resourceInfo != null)
        {
            // isLoaded stays false on failure, so a later loadInfo call for this resource starts a
            // new download.
            loader._resourceInfo.isLoading = false;
            _errorCaller.call(loader._resourceInfo.id, loader._resourceInfo);
            _completeCaller.removeAllCall(loader._resourceInfo.id);
            _errorCaller.removeAllCall(loader._resourceInfo.id);
        }
        LogUtil.error( loader._url + "资源加载错误" + text);
        loaders.Remove(loader);
        loader.dispose();
        loadNext();
    }
}
