/*
 * Groups three GameObject references for one dot: its root, small and big forms.
 */
using UnityEngine;

namespace SuperScrollView
{
    public class DotElem
    {
        public GameObject mDotElemRoot;
        public GameObject mDotSmall;
        public GameObject mDotBig;
    }
}
