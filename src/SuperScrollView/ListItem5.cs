/*
 * Shows one page row of the list. Init caches every ItemDataView below it, inactive ones included,
 * and must run before SetItemData. ResetData gives view i the page's entry i, or null for views
 * past the end of collectionItems.
 */
using UnityEngine;

namespace SuperScrollView
{
    /// <summary>
    /// 图鉴一页：直属的九个 ItemDataView
    /// </summary>
    public class ListItem5 : MonoBehaviour
    {
        ItemDataView[] mItemViews;
        ItemData mItemData;
        int mItemIndex;

        public void Init()
        {
            mItemViews = GetComponentsInChildren<ItemDataView>(true);
        }

        public void SetItemData(ItemData itemData, int itemIndex)
        {
            mItemData = itemData;
            mItemIndex = itemIndex;
            ResetData();
        }

        public void ResetData()
        {
            for (int i = 0; i < mItemViews.Length; i++)
            {
                mItemViews[i].InitItemDataView(i < mItemData.collectionItems.Length ? mItemData.collectionItems[i] : null);
            }
        }
    }
}
