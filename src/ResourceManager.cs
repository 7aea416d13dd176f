/*
 * Keeps three static registries: ResourceInfo entries by id, named ResourceBag objects, and a pool
 * of hidden loader GameObjects. Init must run first, since it creates the mounter object, the pool
 * and the destroy list that the pooling methods rely on. Loader objects are parked inactive under
 * the mounter and taken back out by getBaseLoader. Objects the pool rejects or releases are
 * gathered in mObjectToDestroy, which is popped from its end. init fills the id registry from a
 * JSON array of resource descriptions.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Hippo;
public class ResourceManager
{

    private static Vector3 QuietFxLocalPos;
    private static Vector3 QuietFxScale;
    private static Transform PoolObjectMounter;
    private static ObjectCachePool gameObjectPool;

    private static ObjectCachePool.CacheReleaser mGameObjectReleaser;

    static Dictionary<string, ResourceInfo> resourceNameMap = new Dictionary<string, ResourceInfo>();

    static Dictionary<string, ResourceBag> resBags = new Dictionary<string, ResourceBag>();

    public ResourceManager()
    {

    }


    static private List<GameObject> mObjectToDestroy;
    public static void Init()
    {
        GameObject mounter = new GameObject("LoaderInPoolMounter");
        // The mounter survives scene loads, so objects parked under it stay alive across scenes.
        GameObject.DontDestroyOnLoad(mounter);
        var Mountertr = mounter.transform;
        Mountertr.position = Vector3.zero;
        Mountertr.localScale = Vector3.one;
        Mountertr.rotation = Quaternion.identity;
        PoolObjectMounter = Mountertr;

        QuietFxLocalPos.Set(0, 0, 0);
        QuietFxScale.Set(1, 1, 1);

        mGameObjectReleaser = new ObjectCachePool.CacheReleaser();
        // The pool hands objects it releases to ReleaseFxGameObject, which queues them for
        // destruction.
        mGameObjectReleaser.RegisterRelease(ReleaseFxGameObject);

        gameObjectPool = new ObjectCachePool(mGameObjectReleaser, 128, 256);

        mObjectToDestroy = new List<GameObject>();
    }
    /// <summary>
    /// 静默一个粒子特效
    /// </summary>
    /// <param name="Go"></param>
    public static void QuietGameObject(GameObject Go)
    {
        if (Go != null)
        {
            Go.SetActive(false);
            // Parenting under the mounter and resetting the local transform puts every parked
            // object in the same known state.
            Go.transform.parent = PoolObjectMounter.transform;
            Go.transform.localPosition = QuietFxLocalPos;
            Go.transform.localRotation = Quaternion.identity;
            Go.transform.localScale = QuietFxScale;
        }
    }
    public static void AddObjectToCache(string key, GameObject obj)
    {
        if (!string.IsNullOrEmpty(key) && obj != null)
        {
            // An object the pool refuses is queued for destruction instead of being left in the
            // scene.
            if (!gameObjectPool.AddCache(key, obj))
                PushGameObjectToDestroy(obj);
        }
    }

    public static BaseLoader getBaseLoader()
    {
        // On a pool miss, a new inactive loader object is built, put into the pool and taken back
        // out, so it passes through the pool like a reused one. It is activated before its
        // BaseLoader is returned.
        GameObject go = gameObjectPool.TryHitCache("wwwLoaer") as GameObject;
        if (go == null)
        {
            go = new GameObject("wwwLoaer");
            go.AddComponent<BaseLoader>();
            QuietGameObject(go);
            gameObjectPool.AddCache("wwwLoaer", go);
            go = gameObjectPool.TryHitCache("wwwLoaer") as GameObject;
        }
        go.SetActive(true);
        return go.GetComponent<BaseLoader>();
    }
    public static void recycleLoader(GameObject go)
    {
        QuietGameObject(go);
        ResourceManager.AddObjectToCache("wwwLoaer", go);
    }
    //观察者模式响应回调
    static private void ReleaseFxGameObject(object obj)
    {
        GameObject go = obj as GameObject;
        if (go != null)
        {
            PushGameObjectToDestroy(go);
        }
    }

    static private void PushGameObjectToDestroy(GameObject go)
    {
        // The Contains check keeps one object from being queued twice.
        if (go != null && !mObjectToDestroy.Contains(go))
        {
            mObjectToDestroy.Add(go);
        }
    }

    static private GameObject PopGameObjectToDestroy()
    {
        GameObject ret = null;
        if (mObjectToDestroy.Count > 0)
        {
            ret = mObjectToDestroy[mObjectToDestroy.Count - 1];
            mObjectToDestroy.RemoveAt(mObjectToDestroy.Count - 1);
        }
        return ret;
    }
    public static void addResourceBag(string bagName, ResourceBag bag)
    {
        // Dictionary.Add throws if the name is already registered.
        resBags.Add(bagName, bag);
    }
    public static void RemoveResourceBag(string bagName)
    {
        ResourceBag bag = null;
        if (resBags.TryGetValue(bagName, out bag))
        {
            resBags.Remove(bagName);
        }
    }
    /// <summary>
    /// 根据名称得到对应的包
    /// </summary>
    /// <param name="bagName"></param>
    /// <returns></returns>
    public static ResourceBag getResourceBag(string bagName)
    {
        if (resBags.ContainsKey(bagName))
        {
            return resBags[bagName];
        }
        // A missing name yields a new bag that is not registered; call addResourceBag to keep it.
        ResourceBag bag = new ResourceBag();
        return bag;
    }

    public static void addResource(ResourceInfo resInfo)
    {
        // The first entry for an id wins; a duplicate is logged and dropped.
        if (hasInfoByName(resInfo.id))
        {
            LogUtil.debug("该资源编号已经存在" + resInfo.id);
            return;
        }
        resourceNameMap.Add(resInfo.id, resInfo);
    }

    public static void removeResource(ResourceInfo resInfo)
    {
        resourceNameMap.Remove(resInfo.id);
    }

    public static ResourceInfo getInfoById(string id)
    {
        if (!resourceNameMap.ContainsKey(id))
        {
            return null;
        }
        return resourceNameMap[id];
    }

    public static T getInfoById<T>(string id) where T : ResourceInfo
    {
        if (!resourceNameMap.ContainsKey(id))
        {
            return null;
        }
        return resourceNameMap[id] as T;
    }

    public static bool hasInfoByName(string id)
    {
        return resourceNameMap.ContainsKey(id);
    }

    public static void init(JSONInfo info)
    {
        if (info == null)
        {
            return;
        }
        // Null or empty text leaves the registry unchanged.
        if (info.jsonText == null || info.jsonText == string.Empty)
        {
            return;
        }
        var data = fastJSON.JSON.Parse(info.jsonText);
        var array = data as List<object>;
        Dictionary<string, object> temp = null;
        ResourceInfo resInfo = null;
        for (int i = 0; i < array.Count; i++)
        {
            temp = JSONUtil.readDictionary(array, i);
            // Each array element is an object whose type field selects the ResourceInfo kind that
            // FileType.getInfoByType builds from it.
            resInfo = FileType.getInfoByType(JSONUtil.readInt(temp, "type"), temp);
            addResource(resInfo);
        } 
    }
}
