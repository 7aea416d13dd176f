/*
 * Init walks each direct child of this object and builds a ListItem14Elem from it. The element
 * caches the child, the Image on its ItemIcon child and the Text at ItemIcon/name, and is appended
 * to mElemItemList in child order.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace SuperScrollView
{
    public class ListItem14Elem
    {
        public GameObject mRootObj;
        public Image mIcon;
        public Text mName;
    }

    /// <summary>
    /// 描述：单个ItemPool对象所包含的所有对应类型的Prefab对象实例管理脚本
    /// </summary>
    public class ListItem14 : MonoBehaviour
	{
        public List<ListItem14Elem> mElemItemList = new List<ListItem14Elem>();

        public void Init()
        {
            int count = this.transform.childCount;
            // Every child must have an ItemIcon child with a name child under it, because Find's
            // result is used directly.
            for(int i=0;i<count;++i)
            {
                var trans = this.transform.GetChild(i);
                ListItem14Elem tElem = new ListItem14Elem();
                tElem.mRootObj = trans.gameObject;
                tElem.mIcon = trans.Find("ItemIcon").GetComponent<Image>();
                tElem.mName = trans.Find("ItemIcon/name").GetComponent<Text>();
                mElemItemList.Add(tElem);
            }
        }
    }
}
