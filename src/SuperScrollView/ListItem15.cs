/*
 * Holds a list of ListItem16 entries; Init calls Init on each of them in list order.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SuperScrollView
{
    public class ListItem15 : MonoBehaviour
    {
        public List<ListItem16> mItemList;
        public void Init()
        {
            foreach(ListItem16 tItem in mItemList)
            {
                tItem.Init();
            }
        }

    }
}
