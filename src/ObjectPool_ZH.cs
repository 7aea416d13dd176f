/*
 * Hands out instances of one type created through reflection, keeping free objects on a stack and
 * rented ones in a map keyed by GetHashCode. Initialize must run first to set the type,
 * constructor argument and cap. RentObject reuses a free object before creating one, and
 * GiveBackObject resets IPooledObjSupporter objects before pushing them back.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 普通对象池: 按类型创建对象, 借出后以 hash 归还
/// </summary>
public class ObjectPool_ZH
{
    private Type mType;
    private object mParam;
    private int mMaxCount;
    private Stack<object> mFree = new Stack<object>();
    private Dictionary<int, object> mRented = new Dictionary<int, object>();

    /// <param name="param">构造参数, null 用无参构造</param>
    /// <param name="initCount">预先创建的个数</param>
    /// <param name="maxCount">最多同时存在的个数</param>
    public void Initialize(Type type, object param, int initCount, int maxCount)
    {
        mType = type;
        mParam = param;
        mMaxCount = maxCount;
        for (int i = 0; i < initCount; i++)
        {
            mFree.Push(Create());
        }
    }

    private object Create()
    {
        // true allows a non-public parameterless constructor; with a param, a public constructor
        // taking that single argument is needed.
        return mParam == null ? Activator.CreateInstance(mType, true) : Activator.CreateInstance(mType, mParam);
    }

    //池满时返回 null
    public object RentObject()
    {
        object obj;
        if (mFree.Count > 0)
            obj = mFree.Pop();
        else if (mRented.Count < mMaxCount)
            obj = Create();
        else
            return null;
        // Callers return the object later by this same GetHashCode value.
        mRented[obj.GetHashCode()] = obj;
        return obj;
    }

    public void GiveBackObject(int hash)
    {
        object obj;
        // An unknown or already returned hash is ignored, so a second return does nothing.
        if (!mRented.TryGetValue(hash, out obj))
            return;
        mRented.Remove(hash);
        IPooledObjSupporter supporter = obj as IPooledObjSupporter;
        if (supporter != null)
            supporter.Reset();
        mFree.Push(obj);
    }

    //对象是否已归还池中(未被借出)
    public bool CheckObjectStatus(int hash)
    {
        return !mRented.ContainsKey(hash);
    }
}
