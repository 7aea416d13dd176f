/*
 * Holds a chapter's index with its level items and connecting lines, and reports the highest level
 * index among its items.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chapter : MonoBehaviour
{

    public int chapterIndex;
    public List<LevelItem> levelItems;
    public List<LevelLine> levelLines;
    public int getUnLockLevel()
    {
        if (levelItems.Count > 0)
        {
            // Sorts levelItems in place by ascending levelIndex, so the last entry holds the
            // highest index.
            levelItems.Sort(delegate (LevelItem x, LevelItem y)
            {
                if (x.levelIndex < y.levelIndex)
                    return -1;
                else
                    return 1;
            });
            return levelItems[levelItems.Count - 1].levelIndex;
        }
        else
            return 0;
    }

}
