/*
 * Runs the skin screen: a looped list of SkinItem cells, fed by the skin or the effect data source
 * according to two toggles. Each requested index reuses or creates a SkinCell and binds its entry.
 * It also tracks the pressed cell, the title and two preview sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinLeftToRight : MonoBehaviour
{
    public LoopListView2 skinLoopListView;
    public static SkinLeftToRight instance;

    private Text skinName;
    private Image skinAnimImg;
    private Image defaultAnimImg;

    private SkinItem pressedItem;

    private Toggle SkinBtn, EffectBtn;

    private JumpSkin jumpSkin;
    private LoopListView2 listView;

    /// <summary>
    /// True lists fish skins and false lists effects; whichever toggle changed last sets it.
    /// </summary>
    private bool showSkip = true;

    JumpSkin JumpSkin
    {
        get
        {
            jumpSkin = !jumpSkin ? DisplayUtil.GetChildComponent<JumpSkin>(this.gameObject, "fishJump") : jumpSkin;

            return jumpSkin;
        }
    }

    // Use this for initialization
    void Awake()
    {
        SkinBtn = DisplayUtil.GetChild(gameObject, "SkinBtn").GetComponent<Toggle>();
        EffectBtn = DisplayUtil.GetChild(gameObject, "EffectBtn").GetComponent<Toggle>();

        instance = this;
        // The initial count comes from the skin source, matching showSkip starting true.
        skinLoopListView.InitListView(SkinDataSourceMgr.Get.TotalItemCount, SkinOnGetItemByIndex);
        skinName = DisplayUtil.GetChild(gameObject, "SkinTitleName").GetComponent<Text>();
        skinAnimImg = DisplayUtil.GetChild(gameObject, "fishIcon").GetComponent<Image>();
        defaultAnimImg = DisplayUtil.GetChild(gameObject, "defaultIcon").GetComponent<Image>();

        // Turning a toggle on also resets that source's view; turning one off only updates
        // showSkip.
        SkinBtn.onValueChanged.AddListener(click =>
        {
            showSkip = click;
            if (click) { SkinDataSourceMgr.Get.ResetView(); }
        });
        EffectBtn.onValueChanged.AddListener(click =>
        {
            showSkip = !click;
            if (click) { EffectDataSourceMgr.Get.ResetView(); }
        });
    }

    LoopListViewItem2 SkinOnGetItemByIndex(LoopListView2 listView, int index)
    {
        DataSource source = showSkip ? SkinDataSourceMgr.Get : EffectDataSourceMgr.Get;

        var totalCount = !showSkip ? EffectDataSourceMgr.Get.TotalItemCount : SkinDataSourceMgr.Get.TotalItemCount;
        // The count is reset from the current source on every fetch, so a toggle switch takes
        // effect at the next request.
        skinLoopListView.SetListItemCount(totalCount);

        if (index < 0 || index >= totalCount)
        {
            return null;
        }
        var itemData = !showSkip ? EffectDataSourceMgr.Get.GetItemDataByIndex(index) : SkinDataSourceMgr.Get.GetItemDataByIndex(index);

        if (itemData == null)
        {
            return null;
        }

        this.listView = listView;
        LoopListViewItem2 item = listView.NewListViewItem("SkinCell");
        SkinItem itemScript = item.GetComponent<SkinItem>();
        // Pooled items keep this flag, so Init runs once per created item.
        if (item.IsInitHandlerCalled == false)
        {
            item.IsInitHandlerCalled = true;
            itemScript.Init();
        }
        itemScript.SetItemData(itemData, index);
        return item;
    }

    public void RefreshAll()
    {
        // listView is stored only once a cell has been built, so before that this does nothing;
        // afterwards each SkinItem under the list rebinds from its stored entry.
        if (listView && listView.mItemPoolDict != null)
        {
            ItemPool tmpPool;
            listView.mItemPoolDict.TryGetValue("SkinCell", out tmpPool);
            var list = listView.transform.GetComponentsInChildren<SkinItem>();
            foreach (var skin in list)
            {
                skin.SetItemData();
            }
        }
    }

    public void DefaultSkinName(string name)
    {
        skinName.text = name;
    }

    public void DefaultSkinIndex(SkinItem item)
    {
        pressedItem = item;
    }

    public void SetPressedSkin(SkinItem pressedSkin,string name, Sprite sprite,Sprite norSprite)
    {
        // Keeps one pressed cell: the previous cell shrinks back unless it is pressed again.
        if (pressedItem != null && pressedItem != pressedSkin)
        {
            pressedItem.NormalStatus();
        }
        pressedItem = pressedSkin;
        skinName.text = name;

        skinAnimImg.sprite = sprite;
        defaultAnimImg.sprite = norSprite;
    }

    private void OnEnable()
    {
        // Sends JumpSkin the id of the effect in use each time the screen is enabled.
        JumpSkin.SetUsingEffectSiknState(EffectCollection.UsingCollectionID());
    }
}
