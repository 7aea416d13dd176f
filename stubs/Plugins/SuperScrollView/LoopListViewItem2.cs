// Stand-in for SuperScrollView's LoopListViewItem2 (global here, as src and the xLua-generated DelegateBridge name it): the component on each list item.
using UnityEngine;

public class LoopListViewItem2 : MonoBehaviour
{
    internal string itemPrefabName;

    public bool IsInitHandlerCalled { get; set; }
}
