/*
 * Holds inspector references to an item's icon, button and button text, plus a sprite start index.
 */
using UnityEngine;
using UnityEngine.UI;

//描述：单个ItemPool对象所包含的所有对应类型的Prefab对象实例管理脚本
namespace SuperScrollView
{
    public class ListItem1 : MonoBehaviour
    {
        public Image mItemIcon;
        public Text mBtnText;
        public Button mBtn;
        public int mSpriteStartIndex;
    }
}
