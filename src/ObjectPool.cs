/*
 * Keeps one GameObjectPool per model, keyed by the model's name, on a scene object whose Awake
 * creates the dictionary and publishes itself through Instance. Pools are built by the
 * InstantiateObjectPool and IEInstantiateObjectPool overloads, and each places its clones under a
 * child transform named after the model. GetObject and RetrunObject route by name to the matching
 * pool, and GetObj and RecycleObj wrap them for GameObjects. Clear, which also runs on destroy,
 * tears every pool down and then asks LuaHelper to free memory.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using UnityEngine.Events;
//单例对象池
public class ObjectPool : MonoBehaviour, IClear, IContains, IDestroyPool, IGetObject, IGetCount, IRetrunObject
{
    private Dictionary<string, _IObjectPool> dicPool;
    /// <summary>
    /// This is set in Awake, so it stays null until a pool object has woken, and the last one to
    /// wake wins.
    /// </summary>
    public static ObjectPool _Instance=null;

    private void Awake()
    {
        // The dictionary is created before the instance is published, so no caller going through
        // Instance sees it null.
        InitPool();
        _Instance = this;
    }
    private void OnDestroy()
    {
        Clear();
    }

    public void InitPool()
    {
        dicPool = new Dictionary<string, _IObjectPool>();
    }

    public bool Clear()
    {
        if (dicPool != null)
        {
            foreach (KeyValuePair<string, _IObjectPool> item in dicPool)
            {
                item.Value.DestroyPool();
            }
            dicPool.Clear();
        }
        //清除内存 执行参数 ！！！
        LuaHelper.CleanMemory();
        return true;

    }

    public bool Contains(string name)
    {
        if (string.IsNullOrEmpty(name) == false && dicPool.ContainsKey(name))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Destroys the pool's idle clones and forgets the pool; clones already handed out keep
    /// existing.
    /// </summary>
    public bool DestroyPool(string key = null)
    {
        if (string.IsNullOrEmpty(key) == false && dicPool.TryGetValue(key, out var pool))
        {
            pool.DestroyPool();
            pool = null;
            dicPool.Remove(key);
            return true;
        }
        return false;
    }

    public Object GetObject(string modelName)
    {
        Object obj = null;
        //只需要获取对象
        if (!string.IsNullOrEmpty(modelName))
        {
            _IObjectPool pool = null;
            dicPool.TryGetValue(modelName, out pool);
            if (pool != null)
            {
                obj = pool.GetObject(modelName);
            }
        }
        return obj;
    }


    /// <summary>
    /// Counts pools, not objects; -1 means the dictionary was never created.
    /// </summary>
    public int GetCount()
    {
        if (dicPool != null)
        {
            return dicPool.Count;
        }
        return -1;
    }

    //产生对象缓存池
    public void InstantiateObjectPool(Object obj , int initCount , bool canSpawn)
    {
        // A null model or a missing dictionary creates nothing. A second pool for the same name
        // throws, because pools are keyed by name.
        if (dicPool != null && obj)
        {
            var modelName = obj.name;
            if (Contains(obj.name))
            {
                throw new Exception("重复实例化对象池:" + obj.name);
            }
            GameObjectPool pool = new GameObjectPool(obj , GetParent(modelName), initCount,canSpawn);
            dicPool.Add(modelName, pool);
        }
    }

    public void InstantiateObjectPool(Object obj, int initCount, int limiCount)
    {
        if (dicPool != null && obj)
        {
            var modelName = obj.name;
            if (Contains(obj.name))
            {
                throw new Exception("重复实例化对象池");
            }
            // Passing the cap as an int selects the limited constructor, which logs an error and
            // builds nothing usable when initCount is not below limiCount; the pool is still
            // added.
            GameObjectPool pool = new GameObjectPool(obj, GetParent(modelName), initCount , limiCount);
            dicPool.Add(modelName, pool);

        }
    }

    public void IEInstantiateObjectPool(Object obj, int initCount, bool canSpawn , System.Action IEFinishAction)
    {
        if (dicPool != null && obj)
        {
            var modelName = obj.name;
            if (Contains(obj.name))
            {
                throw new Exception("重复实例化对象池:" + obj.name);
            }
            // The pool is registered at once, while its clones are still being made over later
            // frames.
            GameObjectPool pool = new GameObjectPool(obj, GetParent(modelName), initCount, IEFinishAction , canSpawn);
            dicPool.Add(modelName, pool);
        }
    }

    public void IEInstantiateObjectPool(Object obj, int initCount, int limiCount,System.Action IEFinishAction)
    {
        if (dicPool != null && obj)
        {
            var modelName = obj.name;
            if (Contains(obj.name))
            {
                throw new Exception("重复实例化对象池");
            }
            GameObjectPool pool = new GameObjectPool(obj, GetParent(modelName), initCount, 
                IEFinishAction,limiCount);
            dicPool.Add(modelName, pool);

        }
    }


    private Transform GetParent(string modelName)
    {
        Transform parent = null;
        if (!string.IsNullOrEmpty(modelName))
        {
            // An existing child with the model's name is reused, so a pool rebuilt after
            // DestroyPool parks its clones under the same transform.
            parent = transform.Find(modelName);
            if (!parent)
            {
                parent = new GameObject(modelName).transform;
                parent.SetParent(transform);
            }
        }
        return parent;
    }

    public bool RetrunObject(Object t)
    {
        if (t && dicPool != null)
        {
            _IObjectPool pool = null;
            // Routes by the object's current name, which _Instantiate sets to the model's name; a
            // renamed object finds no pool and false is returned.
            if (dicPool.TryGetValue(t.name, out pool))
            {
                pool.RetrunObject(t);
                return true;
            }
        }
        return false;
    }

    //获取实例对象
    #region 实例对象获取
    public static ObjectPool Instance { get { return _Instance; } }
    /// <summary>
    /// 清空对象池
    /// </summary>
    public void ClaarAll() { Clear(); }
    /// <summary>
    /// 初始化对象池
    /// </summary>
    /// <param name="prefab"></param>
    /// <param name="count"></param>
    /// <param name="canSpawn"></param>
    public void InitPool(GameObject prefab, int count = 5, bool canSpawn = true)
    {
        InstantiateObjectPool(prefab, count, canSpawn);
    }

    public void InitPool(GameObject prefab, int count , int limiCount)
    {
        InstantiateObjectPool(prefab, count, limiCount);
    }

    public void IEInitPool(GameObject prefab, int count, int limiCount,System.Action IEFinishAction)
    {
        IEInstantiateObjectPool(prefab, count, limiCount ,IEFinishAction);
    }

    public void IEInitPool(GameObject prefab, int count,  bool canSpawn, System.Action IEFinishAction)
    {
        IEInstantiateObjectPool(prefab, count, canSpawn, IEFinishAction);
    }

    private void IEInitPool(GameObject prefab, int count = 5, bool canSpawn = true)
    {
    }

    /// <summary>
    /// Idle pooled clones come back inactive, so callers must activate the result; a null parent
    /// moves it to the scene root.
    /// </summary>
    public GameObject GetObj(string objName, Transform parent = null)
    {
        GameObject result = null;
        result = GetType(GetObject(objName));
        if (result)
        {
            result.transform.SetParent(parent);
        }
        return result;
    }

    /// <summary>
    /// Accepts the GameObject itself, its Transform or a MonoBehaviour on it; any other type gives
    /// null.
    /// </summary>
    public GameObject GetType(Object obj)
    {
        if (obj)
        {
            if (obj is MonoBehaviour)
            {
                return (obj as MonoBehaviour).gameObject;
            }
            else if (obj is GameObject)
            {
                return obj as GameObject;
            }
            else if (obj is Transform)
            {
                return (obj as Transform).gameObject;
            }

        }
        return null;
    }


    /// <summary>
    /// 回收单个物体
    /// </summary>
    /// <param name="obj"></param>
    public void RecycleObj(GameObject obj)
    {
        RetrunObject(obj);
    }
    #endregion
}
