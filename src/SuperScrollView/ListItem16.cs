/*
 * Holds a reference to a name Text; its Init has an empty body.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SuperScrollView
{
    public class ListItem16 : MonoBehaviour
    {
        public Text mNameText;
        public void Init() {}
    }
}
