/*
 * Pools clones of one Unity object, keeping idle instances in objInfos.assets, deactivated and
 * parented under one transform. A constructor fills objInfos, picks the pool type and pre-creates
 * initCount clones. It does this either all at once through InitPool or one per frame through
 * IEInitPool, run on a coroutine host. GetObject hands out the first idle clone or, when none is
 * idle, makes a new one if the pool type allows it. RetrunObject parks a clone again, or destroys
 * it when a limited pool is full, and Clear and DestroyPool destroy only the idle clones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// 对象池的类
/// </summary>
 public class GameObjectPool : AbstractMonoBehaviourPool
{
    //model就是一个：
    //parent
    //totalCount
    //初始的时候缓存几个的对象数目
    public GameObjectPool(Object model,Transform parent ,int initCount,
        bool canSpawn = true)
    {
        // This is an unlimited pool: the limiCount of -1 is never read, because LoopCreate does
        // not check the cap.
        objInfos = new AbstractMonoBehaviourObjInfos();
        objInfos.model = model;
        objInfos.initCount = initCount;
        objInfos.limiCount = -1;
        objInfos.canSpawn = canSpawn;
        objInfos.parent = parent;
        objInfos.assets = new List<Object>();
        ePoolType = EPoolType.LoopCreate;
        //预先实例化几个
        InitPool(InitObject);
    }


    public GameObjectPool(Object model, Transform parent,int initCount, int limiCount = 5 )
    {
        // The start count must stay below the cap; otherwise only an error is logged, objInfos
        // stays null and nothing is created. Example: initCount 5 with the default cap of 5 fails.
        if (initCount < limiCount)
        {
            objInfos = new AbstractMonoBehaviourObjInfos();
            objInfos.model = model;
            objInfos.initCount = initCount;
            objInfos.limiCount = limiCount;
            objInfos.parent = parent;
            objInfos.assets = new List<Object>();
            ePoolType = EPoolType.LimiCreate;
            InitPool(InitObject);
        }
        else
        {
            Debug.LogError("出现了问题");
        }
    }







    public GameObjectPool(Object model, Transform parent, int initCount,
       System.Action IEFinishAction, bool canSpawn=true)
    {
        // This works like the first constructor, but cloning is spread over frames and
        // IEFinishAction runs after the last clone; until then the pool holds fewer idle clones.
        objInfos = new AbstractMonoBehaviourObjInfos();
        objInfos.model = model;
        objInfos.initCount = initCount;
        objInfos.limiCount = -1;
        objInfos.canSpawn = canSpawn;
        objInfos.parent = parent;
        objInfos.assets = new List<Object>();
        ePoolType = EPoolType.LoopCreate;
        //预先实例化几个
        SingletonMono<CoroutineController>.Instance.StartCoroutine(IEInitPool(InitObject , IEFinishAction));
    }


    public GameObjectPool(Object model, Transform parent, int initCount,
        System.Action IEFinishAction ,  int limiCount = 5)
    {
        // The same cap rule as the synchronous limited constructor applies; on failure no
        // coroutine starts and IEFinishAction never runs.
        if (initCount < limiCount)
        {
            objInfos = new AbstractMonoBehaviourObjInfos();
            objInfos.model = model;
            objInfos.initCount = initCount;
            objInfos.limiCount = limiCount;
            objInfos.parent = parent;
            objInfos.assets = new List<Object>();
            ePoolType = EPoolType.LimiCreate;
            SingletonMono<CoroutineController>.Instance.StartCoroutine(IEInitPool(InitObject , IEFinishAction));
        }
        else
        {
            Debug.LogError("出现了问题");
        }
    }
    /// <summary>
    /// Parks a clone by parenting it under objInfos.parent and deactivating it, whether it arrives
    /// as the GameObject, its Transform or one of its MonoBehaviours. Other Object types are left
    /// untouched.
    /// </summary>
    private void InitObject(Object obj)
    {
        //初始化设置的位置
        if (obj is Transform)
        {
            (obj as Transform).SetParent(objInfos.parent);
            (obj as Transform).gameObject.SetActive(false);

        }
        else if (obj is GameObject)
        {
            (obj as GameObject).transform.SetParent(objInfos.parent);
            (obj as GameObject).SetActive(false);

        }
        else if(obj as MonoBehaviour)
        {
            MonoBehaviour m = obj as MonoBehaviour;
            m.transform.SetParent(objInfos.parent);
            m.gameObject.SetActive(false);
        }
    }


    public override bool Clear()
    {
        // Destroys every idle clone, then empties the list; it returns false only after
        // DestroyPool has nulled the list.
        if (objInfos.assets != null)
        {
            foreach (Object item in this.objInfos.assets)
            {
                _DestroyObject(item);
            }
            objInfos.assets.Clear();
            return true;
        }
        else
            return false;
    }

    /// <summary>
    /// The name is ignored: this is true whenever at least one idle clone is held, which is how
    /// GetObject decides between reusing and creating.
    /// </summary>
    public override bool Contains(string name)
    {

        //检测bundle 是否有效
        if (objInfos.assets != null && GetCount() > 0)
            return true;
        else
            return false;
    }

    public override bool DestroyPool(string key = null)
    {
        // After this the pool keeps no model, so _Instantiate yields null and GetCount reports 0.
        Clear();
        objInfos.assets = null;
        objInfos.model = null;
        return true;
    }

    public override int GetCount()
    {
        int count = 0;
        if (objInfos.assets != null)
            count = objInfos.assets.Count;
        return count;
    }


    /// <summary>
    /// 用来获取游戏对象
    /// 获取的obj是单个的对象
    /// 默认的方式直接取的方式,这里没有检查对象池大小了，检查的动作都交给ReturnObject了
    /// </summary>
    /// <returns></returns>
    public override Object GetObject(string modelName)
    {
        Object result = null;
        //看是否存在资源对象
        if (Contains(modelName))
        {
            // Reuses the earliest parked clone; it is still inactive and under the pool parent, so
            // the caller must activate and place it.
            result = objInfos.assets[0];
            objInfos.assets.Remove(result);
        }
        else
        {//当前不存在资源
            bool canSpawn = false;
            switch (this.ePoolType)
            {
                case EPoolType.LimiCreate:
                    //对象池的数目小于池子能存放的最大数目
                    if (GetCount() < objInfos.limiCount)
                    {
                        canSpawn = true;
                    }
                    break;
                case EPoolType.LoopCreate:
                    // An unlimited pool creates a clone only when canSpawn is set; otherwise null
                    // is returned.
                    canSpawn = objInfos.canSpawn;
                    break;
                default:
                    break;

            }
            if (canSpawn)//池子对象数目小于限制数目，允许实例化对象
            {
                _Instantiate(out result);
            }
        }
        return result;
    }


    /// <summary>
    /// 初始化对象池
    /// 占用时间比较长
    /// </summary>
    public override void InitPool(UnityAction<Object> initAction)
    {
        //unname 等于Not的时候不创建了
        if (ePoolType == EPoolType.Not)
        {
            throw new Exception("EPoolType.Not");
        }
        for (int i = 0; i < objInfos.initCount; i++)
        {
            Object t = null;
            _Instantiate(out t);
            objInfos.assets.Add(t);
            //初始化参数
            initAction?.Invoke(t);
        }
    }

    public override IEnumerator IEInitPool(UnityAction<Object> initAction, System.Action initFinisheAction)
    {
        //unname 等于Not的时候不创建了
        if (ePoolType == EPoolType.Not)
        {
            throw new Exception("EPoolType.Not");
        }
        for (int i = 0; i < objInfos.initCount; i++)
        {
            Object t = null;
            _Instantiate(out t);
            objInfos.assets.Add(t);
            //初始化参数
            initAction?.Invoke(t);
            // Yielding after each clone spreads the cost, so initCount clones take initCount
            // frames before initFinisheAction is invoked.
            yield return null;
        }

        initFinisheAction?.Invoke();
    }

    /// <summary>
    /// 回收物体
    /// </summary>
    /// <param name="t"></param>
    /// <returns></returns>
    public override bool RetrunObject(Object t)
    {
        bool result = false;
        if (t)
        {
            // A clone that is already parked is not added twice, but the call still reports true.
            if (!objInfos.assets.Contains(t))
            {
                bool destroyObj = false;
                switch (this.ePoolType)
                {
                    // A limited pool destroys the clone when its idle list is already at the cap.
                    // Example: with limiCount 5 and 5 idle clones, the returned clone is
                    // destroyed; with 4 idle clones it is parked.
                    case EPoolType.LimiCreate:
                        //有限制创建的类型 大于上限时候销毁

                        destroyObj = (GetCount() >= objInfos.limiCount);
                        break;
                    // An unlimited pool always parks returned clones.
                    case EPoolType.LoopCreate:
                        //如果支持生成了 则继续补充
                        break;
                    default:
                        break;

                }
                if (destroyObj)
                {
                    _DestroyObject(t);
                }
                else
                {
                    //初始化设置的位置
                    InitObject(t);
                    objInfos.assets.Add(t);
                }
            }
            // True means the object was handled, whether parked, already present or destroyed;
            // false comes only for a null or destroyed object.
            result = true;
        }
        return result;
    }
    public override bool _DestroyObject(Object t)
    {
        //销毁一个类型的对象
        if (t != null)
        {
            // Unity destroys the object at the end of the current frame.
            Object.Destroy(t);
            return true;

        }
        return false;
    }
}
