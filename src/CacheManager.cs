/*
 * Singleton component that creates an empty LockChapterData in Awake, before running the base
 * singleton setup.
 */
using UnityEngine;

public class CacheManager : SingletonMono<CacheManager>
{
    /// <summary>
    /// 章节解锁缓存
    /// </summary>
    private LockChapterData lockChapterData;

    protected override void Awake()
    {
        lockChapterData = new LockChapterData();
        base.Awake();
    }
}

public class LockChapterData
{ }
