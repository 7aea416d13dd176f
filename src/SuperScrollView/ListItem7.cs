/*
 * A list item holding a Text and an integer. The integer is kept in mValue and read and written
 * through the Value property.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SuperScrollView
{
    public class ListItem7 : MonoBehaviour
    {
        public Text mText;
        public int mValue = 0;

        public void Init()
        {
        }

        public int Value
        {
            get
            {
                return mValue;
            }
            set
            {
                mValue = value;
            }
        }
    }
}
