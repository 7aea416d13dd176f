/*
 * Groups collection entries into page objects (ItemData) for the paged list view. Each Init method
 * appends every dictionary value through AddItem and then stores the page count minus one. Init
 * methods add to pages already present, and only CleanAll empties the list. Awake publishes the
 * instance in the static Get field, so the last instance to awake is the one reached through it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SuperScrollView
{
    /// <summary>
    /// 图鉴数据：每页九个 CollectionItem（ItemData）
    /// </summary>
    public class DataSourceMgr : DataSource
    {
        public SLoopListView2 mLoopListView;
        public static DataSourceMgr Get;
        public int mTotalDataCount = 10000;
        List<ItemData> mItemDataList = new List<ItemData>();

        void Awake()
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

        public ItemData GetItemDataByIndex(int index)
        {
            if (index < 0 || index >= mItemDataList.Count)
            {
                return null;
            }
            return mItemDataList[index];
        }

        public void InitCollection(Dictionary<int, CollectionItem> dic)
        {
            foreach (KeyValuePair<int, CollectionItem> pair in dic)
                AddItem(pair.Value);
            // The stored value is the last page index, not the page count: with nine entries to a
            // page, 25 entries give 3 pages and a value of 2, and no pages give -1.
            SetDataTotalCount(mItemDataList.Count - 1);
        }

        public void InitCourseCollectionItem(Dictionary<string, CourseCollectionItem> dic)
        {
            foreach (KeyValuePair<string, CourseCollectionItem> pair in dic)
                AddItem(pair.Value);
            SetDataTotalCount(mItemDataList.Count - 1);
        }

        public void InitAlbumCollectionItem(Dictionary<string, AlbumCollectionItem> dic)
        {
            foreach (KeyValuePair<string, AlbumCollectionItem> pair in dic)
                AddItem(pair.Value);
            SetDataTotalCount(mItemDataList.Count - 1);
        }

        /// <summary>
        /// 放进最后一页，满九个就开新页
        /// </summary>
        void AddItem(CollectionItem item)
        {
            // A new page starts when there is no page yet or the last page's add returns false;
            // the entry then goes into the fresh page, whose add result is not checked.
            if (mItemDataList.Count == 0 || !mItemDataList[mItemDataList.Count - 1].add(item))
            {
                ItemData page = new ItemData();
                page.add(item);
                mItemDataList.Add(page);
            }
        }

        public void SetDataTotalCount(int count)
        {
            mTotalDataCount = count;
        }

        public void CleanAll()
        {
            // With no pages the list view is left untouched, so an already empty manager never
            // resets it.
            if (mItemDataList.Count > 0)
            {
                mItemDataList.Clear();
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
}
