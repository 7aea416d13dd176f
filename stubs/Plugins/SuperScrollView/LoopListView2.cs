// Stand-in for SuperScrollView's LoopListView2 (global here, as src and the xLua-generated DelegateBridge name it): a list view that asks its callback for the items that fill its viewport and puts them under the ScrollRect's content.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoopListView2 : MonoBehaviour
{
    [SerializeField] List<ItemPrefabConfData> mItemPrefabDataList = new List<ItemPrefabConfData>();
    // Public: SkinLeftToRight reads it.
    public Dictionary<string, ItemPool> mItemPoolDict;
    Func<LoopListView2, int, LoopListViewItem2> mOnGetItemByIndex;
    readonly List<LoopListViewItem2> mItemList = new List<LoopListViewItem2>();
    int mItemTotalCount;
    bool mFilling;

    public void InitListView(int itemTotalCount, Func<LoopListView2, int, LoopListViewItem2> onGetItemByIndex)
    {
        ScrollRect scrollRect = GetComponent<ScrollRect>();
        mItemPoolDict = new Dictionary<string, ItemPool>();
        foreach (ItemPrefabConfData data in mItemPrefabDataList)
        {
            data.mItemPrefab.SetActive(false);
            mItemPoolDict[data.mItemPrefab.name] = new ItemPool(data.mItemPrefab, scrollRect.content);
        }
        mOnGetItemByIndex = onGetItemByIndex;
        SetListItemCount(itemTotalCount);
    }

    // The item comes from the pool of the prefab of that name; null if there is none.
    public LoopListViewItem2 NewListViewItem(string itemPrefabName)
    {
        ItemPool pool;
        if (mItemPoolDict == null || !mItemPoolDict.TryGetValue(itemPrefabName, out pool)) return null;
        return pool.GetItem();
    }

    // Gives the shown items back to their pools and asks again, from the first item, for as many as fill the viewport.
    // A call from inside the callback only sets the count.
    public void SetListItemCount(int itemCount, bool resetPos = true)
    {
        mItemTotalCount = itemCount;
        if (mFilling || mOnGetItemByIndex == null) return;
        mFilling = true;
        foreach (LoopListViewItem2 item in mItemList)
            if (item) mItemPoolDict[item.itemPrefabName].RecycleItem(item);
        mItemList.Clear();
        ScrollRect scrollRect = GetComponent<ScrollRect>();
        RectTransform viewport = scrollRect.viewport ? scrollRect.viewport : (RectTransform)transform;
        float room = scrollRect.horizontal ? viewport.rect.width : viewport.rect.height;
        float used = 0f;
        for (int i = 0; i < mItemTotalCount && (i == 0 || used < room); i++)
        {
            LoopListViewItem2 item = mOnGetItemByIndex(this, i);
            if (item == null) break;
            mItemList.Add(item);
            RectTransform rt = item.transform as RectTransform;
            float size = rt == null ? 0f : scrollRect.horizontal ? rt.rect.width : rt.rect.height;
            used += size > 0f ? size : room;
        }
        mFilling = false;
    }
}
