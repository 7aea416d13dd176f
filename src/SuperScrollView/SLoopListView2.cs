/*
 * Shows one list item at a time. MovePanelToItemIndex puts the current item back into a pool keyed
 * by its object name, then asks the callback given to InitListView for the item at the new index.
 * NewListViewItem serves such callbacks: it reuses a pooled item of that prefab name, or
 * instantiates the named prefab under the ScrollRect content. SetListItemCount changes the count
 * and redisplays either index 0 or the clamped current index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SuperScrollView
{
    /// <summary>
    /// 翻页列表：一次显示一项（一整页），MovePanelToItemIndex 换页；项从按预制体名字分的池里取
    /// </summary>
    public class SLoopListView2 : MonoBehaviour
    {
        public List<ItemPrefabConfData> mItemPrefabDataList = new List<ItemPrefabConfData>();
        /// <summary>
        /// 可显示的最小项索引
        /// </summary>
        public int mCurReadyMinItemIndex = 0;
        Func<SLoopListView2, int, LoopListViewItem2> mOnGetItemByIndex;
        Dictionary<string, List<LoopListViewItem2>> mItemPool = new Dictionary<string, List<LoopListViewItem2>>();
        LoopListViewItem2 mCurItem;
        int mCurItemIndex;

        public int ItemTotalCount { get; private set; }

        public void InitListView(int itemTotalCount, Func<SLoopListView2, int, LoopListViewItem2> onGetItemByIndex)
        {
            foreach (ItemPrefabConfData data in mItemPrefabDataList)
                data.mItemPrefab.SetActive(false);
            mOnGetItemByIndex = onGetItemByIndex;
            SetListItemCount(itemTotalCount, true);
        }

        public LoopListViewItem2 NewListViewItem(string itemPrefabName)
        {
            List<LoopListViewItem2> pool;
            if (mItemPool.TryGetValue(itemPrefabName, out pool) && pool.Count > 0)
            {
                LoopListViewItem2 reused = pool[pool.Count - 1];
                pool.RemoveAt(pool.Count - 1);
                reused.gameObject.SetActive(true);
                return reused;
            }
            ItemPrefabConfData conf = mItemPrefabDataList.Find(d => d.mItemPrefab.name == itemPrefabName);
            if (conf == null)
                return null;
            ScrollRect scrollRect = GetComponent<ScrollRect>();
            GameObject go = Instantiate(conf.mItemPrefab, scrollRect != null && scrollRect.content != null ? scrollRect.content : transform);
            // The name is reset to the prefab name because the pool is keyed by object name when
            // MovePanelToItemIndex returns the item; with Instantiate's "(Clone)" suffix it would
            // land in a pool that no request reads.
            go.name = itemPrefabName;
            go.SetActive(true);
            LoopListViewItem2 item = go.GetComponent<LoopListViewItem2>();
            return item != null ? item : go.AddComponent<LoopListViewItem2>();
        }

        public void SetListItemCount(int itemCount, bool resetPos = true)
        {
            ItemTotalCount = itemCount;
            // With resetPos false the old index is clamped into the new range: index 7 with a
            // count of 5 shows index 4, and a count of 0 gives index 0, which then shows nothing.
            MovePanelToItemIndex(resetPos ? 0 : Mathf.Clamp(mCurItemIndex, 0, Mathf.Max(0, itemCount - 1)), 0);
        }

        /// <summary>
        /// 把当前项还回池里，显示 itemIndex 项
        /// </summary>
        public void MovePanelToItemIndex(int itemIndex, float offset)
        {
            if (mCurItem != null)
            {
                mCurItem.gameObject.SetActive(false);
                if (!mItemPool.ContainsKey(mCurItem.name))
                    mItemPool[mCurItem.name] = new List<LoopListViewItem2>();
                mItemPool[mCurItem.name].Add(mCurItem);
                mCurItem = null;
            }
            mCurItemIndex = itemIndex;
            // The index is stored even when it is out of range, so an empty list or a missing
            // callback leaves nothing shown while the index is kept.
            if (mOnGetItemByIndex == null || itemIndex < 0 || itemIndex >= ItemTotalCount)
                return;
            mCurItem = mOnGetItemByIndex(this, itemIndex);
        }
    }
}
