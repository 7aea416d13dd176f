/*
 * Tree data for a two-level list. TreeViewItemData holds a parent's name, icon and children.
 * TreeViewItemCountData maps flat list indices onto one parent and its children.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SuperScrollView
{

    // 描述第一级的item是一个包含子item的数据结构
    public class TreeViewItemData
    {
        public string mName;
        public string mIcon;

        private List<ItemData> mChildItemDataList = new List<ItemData>();

        public int ChildCount
        {
            get
            {
                return mChildItemDataList.Count;
            }
        }

        public void AddChild(ItemData data)
        {
            mChildItemDataList.Add(data);
        }

        /// <summary>
        /// Returns null for any index outside 0..ChildCount-1 instead of throwing.
        /// </summary>
        public ItemData GetChild(int index)
        {
            if (index < 0 || index >= mChildItemDataList.Count)
            {
                return null;
            }
            return mChildItemDataList[index];
        }
    }

    //描述显示的item数据结构
    public class TreeViewItemCountData
    {
        public int mTreeItemIndex = 0;
        public int mChildCount = 0;
        /// <summary>
        /// Flat index of the parent row; its children take the indices that follow it.
        /// </summary>
        public int mBeginIndex = 0;
        public int mEndIndex = 0;
        public bool mIsExpand = true;

        public bool IsChild(int index)
        {
            // Any index other than mBeginIndex counts as a child, including indices outside this
            // parent's range.
            return index != mBeginIndex;
        }

        public int GetChildIndex(int index)
        {
            if(!IsChild(index))
            {
                return -1;
            }
            // With mBeginIndex 10, index 12 gives 12 - 10 - 1 = 1, the second child.
            return index - mBeginIndex - 1;
        }
    }
}
