/*
 * Holds inspector references to two root objects, a text, an arrow and a waiting icon.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SuperScrollView
{
    public class ListItem17 : MonoBehaviour
    {
        public GameObject mRoot1;
        public GameObject mRoot;
        public Text mText;
        public GameObject mArrow;
        public GameObject mWaitingIcon;
    }
}
