/*
 * Keeps one GameObjectPool per model name, like ObjectPool, but is reached through Main, creates
 * pools synchronously only and does no memory cleanup in Clear. Awake builds the dictionary before
 * publishing Main. Pools are created by the two InstantiateObjectPool overloads, and GetObject and
 * RetrunObject route by name to the matching pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using UnityEngine.Events;

//单例对象池
public class _ObjectPool : MonoBehaviour, IClear, IContains, IDestroyPool, IGetObject, IGetCount , IRetrunObject
{
    private Dictionary<string, _IObjectPool> dicPool;
    private static _ObjectPool main = null;
    public static _ObjectPool Main
    {
        get { return main; }
    }
    private void Awake()
    {
        InitPool();
        // Main is null until Awake runs and then points at the last instance to wake.
        main = this;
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
                // Each pool destroys its idle clones before the dictionary is emptied.
                item.Value.DestroyPool();
            }
            dicPool.Clear();
        }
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


    public int GetCount()
    {
        if (dicPool != null)
        {
            return dicPool.Count;
        }
        return -1;
    }

    //产生对象缓存池
    public void InstantiateObjectPool(Object obj , int initCount,bool canSpawn)
    {
        if (dicPool != null&& obj)
        {
            var modelName = obj.name;
            // Pools are keyed by model name, so building a second one for the same name throws.
            if (Contains(obj.name))
            {
                throw new Exception("重复实例化对象池");
            }
            GameObjectPool pool = new GameObjectPool(obj , GetParent(modelName), initCount,canSpawn );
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
            // The limited constructor leaves the pool empty and only logs an error when initCount
            // is not below limiCount, yet the pool is still registered.
            GameObjectPool pool = new GameObjectPool(obj, GetParent(modelName), initCount , limiCount);
            dicPool.Add(modelName, pool);
        }
    }


    private Transform GetParent(string modelName)
    {
        Transform parent = null;
        if (!string.IsNullOrEmpty(modelName))
        {
            // A new parent is always created, so rebuilding a pool after DestroyPool adds another
            // child with the same name.
            parent = new GameObject(modelName).transform;
            parent.SetParent(transform);
        }
        return parent;
    }

    public bool RetrunObject(Object t)
    {
        if (t && dicPool != null)
        {
            _IObjectPool pool = null;
            // The pool is found only when the object's name equals the model name, which cloned
            // objects get from _Instantiate.
            if (dicPool.TryGetValue(t.name, out pool))
            {
                pool.RetrunObject(t);
                return true;
            }
        }
        return false;
    }
}
