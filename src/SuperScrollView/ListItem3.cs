/*
 * A list row holding a name, an icon, a description and a toggle. Init wires the toggle to a
 * handler that looks up ItemData by mItemIndex and returns when none exists.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SuperScrollView
{
    public class ListItem3 : MonoBehaviour
    {
        public Text mNameText;
        public Image mIcon;
        public Text mDescText;
        public Toggle mToggle;

        /// <summary>
        /// Stays -1 unless assigned, and that index makes the lookup return null.
        /// </summary>
        int mItemIndex = -1;

        public void Init()
        {
            mToggle.onValueChanged.AddListener(OnToggleValueChanged);
        }

        void OnToggleValueChanged(bool check)
        {
            ItemData itemData = DataSourceMgr.Get.GetItemDataByIndex(mItemIndex);
            if(itemData == null)
            {
                return;
            }
        }

        public void SetItemData(ItemData itemData, int itemIndex)
        {
        }
    }

}
