/*
 * Holds the effect collection entries shown in a LoopListView2 and answers index lookups for it.
 * InitEffectSkip merges a dictionary's values into the list, sorts by collectionID and stores a
 * count. CleanAll and ResetView push the current count to the view. Awake must run before other
 * code reads the static Get.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EffectDataSourceMgr : DataSource
{

    public LoopListView2 mLoopListView;
    /// <summary>
    /// Set in Awake; if several instances wake, the last one is kept.
    /// </summary>
    public static EffectDataSourceMgr Get;
    public int mTotalDataCount = 10000;
    protected List<CollectionItem> mItemDataList = new List<CollectionItem>();

    public EffectDataSourceMgr()
    {
    }

    public void Awake()
    {
        Get = this;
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
        // Out-of-range indexes, including any index on an empty list, give null rather than
        // throwing.
        if (index < 0 || index >= mItemDataList.Count)
        {
            return null;
        }
        return mItemDataList[index];
    }

    private void Start()
    {
    }

    public void Init()
    {
    }

    public void InitEffectSkip(Dictionary<int, EffectCollection> dic)
    {
        foreach (KeyValuePair<int, EffectCollection> pair in dic)
        {
            // Values the list's IndexOf already finds are skipped, so repeated calls do not add
            // them twice.
            if (mItemDataList.IndexOf(pair.Value) == -1)
            {
                mItemDataList.Add(pair.Value);
            }
        }
        mItemDataList.Sort(delegate (CollectionItem x, CollectionItem y)
        {
            // Ascending by collectionID: ids 7, 3, 5 end as 3, 5, 7.
            return x.collectionID > y.collectionID ? 1 : (x.collectionID < y.collectionID ? -1 : 0);
        });
        // Stores the last index, not the size: 5 items give 4, and an empty list gives -1.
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

    public void InsertData(int index, EffectCollection data)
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
            // Runs only when something was cleared, so the view is left alone when the list is
            // already empty.
            mLoopListView.SetListItemCount(mItemDataList.Count, true);
        }
    }

    public void ResetView()
    {
        if (mItemDataList.Count > 0)
        {
            mLoopListView.SetListItemCount(mItemDataList.Count, true);
        }
    }
}
