/*
 * Reads chapter unlock thresholds at Awake from a text asset holding level numbers separated by
 * '|'. It answers whether a chapter or level is open by comparing those thresholds with
 * LoadLevel's unlock index.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIGameScene : SingletonMono<UIGameScene>
{
    public int MaxLevel = 0;
    public TextAsset unLockChapter;
    private List<int> unLockCharpterLevels = new List<int>();

    protected override void Awake()
    {
        base.Awake();

        Deserialization();
    }

    private void Deserialization()
    {
        string[] levels = unLockChapter.text.Trim().Split('|');
        foreach (string level in levels)
        {
            if (string.IsNullOrEmpty(level)) continue;
            unLockCharpterLevels.Add(int.Parse(level));
        }
    }
    public bool isUnLockChapter(int curIndex)
    {
        return unLockCharpterLevels.Contains(curIndex + 1);
    }

    public bool curChapterIsUnLock(int curIndex)
    {
        // The first two indices are always open, and index n checks threshold n-2. With thresholds
        // 10|20, curIndex 2 needs an unlock index of at least 10.
        if (curIndex <= 1)
            return true;

        int temIndex = curIndex - 2;
        int unlockLevelIndex = LoadLevel.Instance.getUnlockLevelIndex();
        return unlockLevelIndex >= unLockCharpterLevels[temIndex];
    }

    public bool curLevelIsUnLock(int curIndex)
    {
        return LoadLevel.Instance.getUnlockLevelIndex() >= curIndex;
    }

    public int getChapterIndex(int levelIndex)
    {
        int index = 0;
        // Returns the 1-based position of the first threshold at or above levelIndex, or -1 when
        // it is past the last one. With 10|20, level 15 gives 2.
        foreach (int itemLevel in unLockCharpterLevels)
        {
            index++;
            if (levelIndex <= itemLevel)
            {
                return index;
            }
        }
        return -1;
    }

    public int getChapterIndex()
    {
        return getChapterIndex(PlayerPrefs.GetInt("UnlockLevelIndex") + 1) - 1;
    }
}
