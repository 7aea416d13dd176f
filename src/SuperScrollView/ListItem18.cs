/*
 * Shows a star count and colors the star icon by it. Init registers OnStarClicked on the star icon
 * through ClickEventListener, so clicks reach the handler only after Init has run. SetItemData
 * stores only the item index and ignores its other arguments. The click handler uses that index to
 * fetch the ItemData from DataSourceMgr, and until SetItemData is called the index is -1.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SuperScrollView
{
    public class ListItem18 : MonoBehaviour
    {
        public Text mNameText;
        public Image mIcon;
        public Image mStarIcon;
        public Text mStarCount;
        public Text mRowText;
        public Text mColumnText;
        public GameObject mContentRootObj;
        public Color32 mRedStarColor = new Color32(236, 217, 103, 255);
        public Color32 mGrayStarColor = new Color32(215, 215, 215, 255);
        private int mItemDataIndex = -1;  //当前item显示的数据的索引
        public void Init()
        {
            ClickEventListener tListener = ClickEventListener.Get(mStarIcon.gameObject);
            tListener.SetClickEventHandler(this.OnStarClicked);
        }


        private void OnStarClicked(GameObject obj)
        {
            ItemData tData = DataSourceMgr.Get.GetItemDataByIndex(mItemDataIndex);
            if (tData == null)
            {
                return;
            }
         
        }

        /// <summary>
        /// 数字格式显示
        /// </summary>
        /// <param name="count"></param>
        public void SetStarCount(int count)
        {
            mStarCount.text = count.ToString();
            // Only zero gets the gray color; any other value, negatives included, gets
            // mRedStarColor.
            if(count == 0)
            {
                this.mStarIcon.color = mGrayStarColor;
            }
            else
            {
                this.mStarIcon.color = mRedStarColor;
            }
        }

        /// <summary>
        /// 设置item数据在排序之后的index
        /// </summary>
        /// <param name="itemIndex"></param>
        public void SetItemData(ItemData itemData, int itemIndex , int row, int column)
        {
            mItemDataIndex = itemIndex;
        }
    }
}
