/*
 * Groups ListItem9 entries so that one Init call initializes each of them in array order.
 */
using UnityEngine;

namespace SuperScrollView
{
    public class ListItem10 : MonoBehaviour
    {
        public ListItem9[] mItemList;

        public void Init()
        {
            foreach (ListItem9 tItem in mItemList)
            {
                tItem.Init();
            }
        }
    }
}
