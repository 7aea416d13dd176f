/*
 * Defines the contracts for named object pools and a shared base that holds one model's pool
 * settings. AbstractMonoBehaviourObjInfos carries the model, the idle list, the start count, the
 * spawn switch, the idle cap and the parent transform. AbstractMonoBehaviourPool keeps these in
 * objInfos, leaves every pool operation abstract and supplies only the cloning step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Object = UnityEngine.Object;

public enum EPoolType
{

    Not = -1,
    /// <summary>
    /// The pool grows on demand whenever canSpawn allows it, and returned objects are always kept.
    /// </summary>
    LoopCreate,//循环创建 如果限制数目大于实际数目则
    /// <summary>
    /// Returned objects are destroyed once the idle list already holds limiCount items.
    /// </summary>
    LimiCreate//有限度创建
}
/// <summary>
/// 基础方法
/// </summary>
public interface IGetObject
{
    Object GetObject(string modelName);
}

public interface IInitPool
{
    void InitPool(UnityAction<Object> initAction);
}

public interface IIEInitPool
{
    IEnumerator IEInitPool(UnityAction<Object> initAction,System.Action initFinisheAction);
}

//回收对象
public interface IRetrunObject
{
    bool RetrunObject(Object t);
}

public class AbstractMonoBehaviourObjInfos
{
    public Object model;
    public List<Object> assets;
    public int initCount;
    public bool canSpawn;
    public int limiCount;
    public Transform parent;
}

/// <summary>
/// 对象池接口
/// 这应该是一个可编辑对象池的
/// </summary>

public abstract class AbstractMonoBehaviourPool : _IObjectPool
{
    public AbstractMonoBehaviourObjInfos objInfos;

    public abstract bool Contains(string name);
    public abstract bool DestroyPool(string key = null);
    public abstract int GetCount();
    public abstract void InitPool(UnityAction<Object> initAction);
    public abstract bool Clear();

    public abstract Object GetObject(string modelName);

    public abstract bool RetrunObject(Object t);

    public abstract bool _DestroyObject(Object t);

    public abstract IEnumerator IEInitPool(UnityAction<Object> initAction, System.Action initFinisheAction);

    protected EPoolType ePoolType = EPoolType.Not;
    public virtual void _Instantiate(out Object t)
    {
        if (objInfos != null&& objInfos.model)
        {
            // Each clone gets the model's name instead of Unity's "(Clone)" suffix, so ObjectPool
            // can find the right pool by the object's name when it is returned.
            t = Object.Instantiate(objInfos.model);
            //改个名字
            t.name = objInfos.model.name;
        }
        else
        {
            // With no infos or no model, callers receive null and must handle it.
            t = null;
        }

    }


}
