/*
 * Hosts floating messages. Each message clones the MsgItem template under this object at the local
 * origin with unit scale, and the clone animates and then destroys itself.
 */
using UnityEngine;

public class UIMsgModule :BaseUI
{

    private GameObject msgItem;

    void Awake()
    {
        msgItem = DisplayUtil.GetChild(gameObject, "MsgItem", true);
    }

    protected override void SetUI(object[] uiParams)
    {
        // Expects the message text as the first parameter, which is how MsgController passes it
        // when opening this UI.
        string content = uiParams[0].ToString();
        ShowMsg(content);
    }

    void OnEnable()
    {
        Singleton<UIManager>.Instance.LayerChange(gameObject, EnumLayer.PopWindow);
    }

    public void ShowMsg(string content)
    {
        GameObject item = GameObject.Instantiate<GameObject>(msgItem.gameObject);
        if (item != null)
        {
            MsgItem msg = item.AddComponent<MsgItem>();
            item.transform.SetParent(this.transform);
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = Vector3.zero;
            msg.ShowMsg(content);
        }
    }
}
