/*
 * Holds the fish collection entries shown in a LoopListView2 and answers index lookups for it.
 * InitFishSkip merges a dictionary's values into the list, sorts by collectionID and stores a
 * count. CleanAll and ResetView push the current count to the view. Awake must run before other
 * code reads the static Get.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SkinDataSourceMgr : DataSource
{
    public LoopListView2 mLoopListView;
    /// <summary>
    /// Set in Awake; the last instance to wake replaces any earlier one.
    /// </summary>
    public static SkinDataSourceMgr Get;
    public int mTotalDataCount = 10000;
    protected List<CollectionItem> mItemDataList = new List<CollectionItem>();

    public SkinDataSourceMgr()
    {
    }

    public void Awake()
    {
        Get = this;
    }

    public void Init()
    {
    }

    public int TotalItemCount
    {
        get
        {
            return mItemDataList.Count;
        }
    }

    public CollectionItem GetItemDataByIndex(int index)
    {
        // Returns null for negative or too-large indexes instead of throwing.
        if (index < 0 || index >= mItemDataList.Count)
        {
            return null;
        }
        return mItemDataList[index];
    }

    public void InitFishSkip(Dictionary<int, FishCollection> dic)
    {
        foreach (KeyValuePair<int, FishCollection> pair in dic)
        {
            // Skips values the list's IndexOf already finds, so re-running does not duplicate
            // them.
            if (mItemDataList.IndexOf(pair.Value) == -1)
            {
                mItemDataList.Add(pair.Value);
            }
        }
        mItemDataList.Sort(delegate (CollectionItem x, CollectionItem y)
        {
            // Ascending by collectionID; ids 9, 2 become 2, 9.
            return x.collectionID.CompareTo(y.collectionID);
        });
        // Stores Count - 1: 3 items give 2, none give -1.
        SetDataTotalCount(mItemDataList.Count - 1);
    }

    public void SetDataTotalCount(int count)
    {
        mTotalDataCount = count;
    }

    public void RemoveData(int index)
    {
        mItemDataList.RemoveAt(index);
    }

    public void InsertData(int index, FishCollection data)
    {
        mItemDataList.Insert(index, data);
    }

    public void CheckAllItem()
    {
    }

    public void UnCheckAllItem()
    {
    }

    public bool DeleteAllCheckedItem()
    {
        return false;
    }

    public void CleanAll()
    {
        if (mItemDataList.Count > 0)
        {
            mItemDataList.Clear();
            mLoopListView.SetListItemCount(mItemDataList.Count, true);
        }
    }

    public void ResetView()
    {
        // An empty list leaves the view unchanged; CleanAll is what pushes a zero count.
        if (mItemDataList.Count > 0)
        {
            mLoopListView.SetListItemCount(mItemDataList.Count, true);
        }
    }
}
