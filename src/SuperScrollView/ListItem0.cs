/*
 * Holds inspector references for one list item, namely its root, text, arrow and waiting icon,
 * with no behavior.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SuperScrollView
{
    /// <summary>
    /// 描述：单个ItemPool对象所包含的所有对应类型的Prefab对象实例管理脚本
    /// </summary>
    public class ListItem0 : MonoBehaviour 
	{
        //根节点
        public GameObject mRoot;
        public Text mText;
        public GameObject mArrow;
        public GameObject mWaitingIcon;
    }
}
