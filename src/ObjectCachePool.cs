/*
 * Caches reusable objects in per-key stacks under two limits, a per-key cap and a total cap
 * tracked by mCount. AddCache returns false when either limit is reached or the input is null,
 * leaving the object with the caller, and TryHitCache pops the most recently added object for a
 * key. ClearAllCache empties every stack and hands each object to the CacheReleaser, whose
 * callbacks run in registration order.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 按 key 缓存可复用的对象(同一个 key 可存多个), 满了就拒绝; 清理时交给释放者处理
/// </summary>
public class ObjectCachePool
{
    /// <summary>
    /// 缓存对象被清出时的处理(观察者)
    /// </summary>
    public class CacheReleaser
    {
        private List<Action<object>> mReleases = new List<Action<object>>();

        public void RegisterRelease(Action<object> release)
        {
            if (release != null)
                mReleases.Add(release);
        }

        internal void Release(object obj)
        {
            for (int i = 0; i < mReleases.Count; i++)
            {
                mReleases[i](obj);
            }
        }
    }

    private CacheReleaser mReleaser;
    private int mMaxPerKey;
    private int mMaxCount;
    private int mCount;
    private Dictionary<string, Stack<object>> mCaches = new Dictionary<string, Stack<object>>();

    /// <param name="maxPerKey">同一个 key 最多缓存的个数</param>
    /// <param name="maxCount">总共最多缓存的个数</param>
    public ObjectCachePool(CacheReleaser releaser, int maxPerKey, int maxCount)
    {
        mReleaser = releaser;
        mMaxPerKey = maxPerKey;
        mMaxCount = maxCount;
    }

    public bool AddCache(string key, object obj)
    {
        // The total check comes first, so with maxCount 10 and 10 objects cached, even a new key
        // is refused before its stack is created.
        if (key == null || obj == null || mCount >= mMaxCount)
            return false;
        Stack<object> stack;
        if (!mCaches.TryGetValue(key, out stack))
        {
            stack = new Stack<object>();
            mCaches.Add(key, stack);
        }
        if (stack.Count >= mMaxPerKey)
            return false;
        stack.Push(obj);
        mCount++;
        return true;
    }

    public object TryHitCache(string key)
    {
        Stack<object> stack;
        // A null key, unknown key or empty stack gives null.
        if (key == null || !mCaches.TryGetValue(key, out stack) || stack.Count == 0)
            return null;
        // mCount drops only when an object is actually popped, keeping it equal to the sum of the
        // stack sizes.
        mCount--;
        return stack.Pop();
    }

    public void ClearAllCache()
    {
        foreach (Stack<object> stack in mCaches.Values)
        {
            while (stack.Count > 0)
            {
                object obj = stack.Pop();
                if (mReleaser != null)
                    mReleaser.Release(obj);
            }
        }
        // Clearing the map after releasing also drops the empty per-key stacks.
        mCaches.Clear();
        mCount = 0;
    }
}
