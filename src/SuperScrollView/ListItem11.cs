/*
 * Holds inspector references to a root button, a text and a waiting icon, with no behavior.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SuperScrollView
{
    /// <summary>
    /// 描述：单个ItemPool对象所包含的所有对应类型的Prefab对象实例管理脚本
    /// </summary>
    public class ListItem11 : MonoBehaviour
    {
        public Button mRootButton;
        public Text mText;
        public GameObject mWaitingIcon;
    }
}
