/*
 * One row that holds several ListItem5 cells; Init forwards initialisation to each cell in list
 * order.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SuperScrollView
{
    public class ListItem6 : MonoBehaviour
    {
        //每个单元格对应的条目
        public List<ListItem5> mItemList;

        public void Init()
        {
            foreach (ListItem5 item in mItemList)
            {
                item.Init();
            }
        }
    }
}
