/*
 * A list row with name, icon, description, toggle and a star count. Init registers the star-click
 * and toggle handlers. SetStarCount updates the count label and tints the star icon.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SuperScrollView
{
    public class ListItem9 : MonoBehaviour
    {
        public Text mNameText;
        public Image mIcon;
        public Image mStarIcon;
        public Text mStarCount;
        public Text mDescText;
        public Toggle mToggle;


        /// <summary>
        /// Public fields, so values set in the inspector replace these defaults. Channels run from
        /// 0 to 255.
        /// </summary>
        public Color32 mRedStarColor = new Color32(236, 217, 103, 255);
        public Color32 mGrayStarColor = new Color32(215, 215, 215, 255);


        int mItemDataIndex = -1;

        /// <summary>
        /// Call this once only; each call adds another toggle listener.
        /// </summary>
        public void Init()
        {
            ClickEventListener clickStarEvent = ClickEventListener.Get(mStarIcon.gameObject);
            clickStarEvent.SetClickEventHandler(OnStarClicked);
            mToggle.onValueChanged.AddListener(OnToggleValueChanged);
        }

        void OnToggleValueChanged(bool check)
        {
        }

        void OnStarClicked(GameObject obj)
        {
        }

        public void SetStarCount(int count)
        {
            mStarCount.text = count.ToString();
            // Only a count of exactly zero uses the gray color; every other value, negatives
            // included, uses the red color.
            if (count == 0)
            {
                mStarIcon.color = mGrayStarColor;
            }
            else
            {
                mStarIcon.color = mRedStarColor;
            }
        }

        public void SetItemData(ItemData itemData, int itemIndex)
        {
        }
    }
}
