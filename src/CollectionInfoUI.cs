/*
 * Shows the detail popup for a selected collection entry and handles its action button. Awake
 * caches the child widgets and wires the mask, close and action buttons. showInfo fills the popup
 * according to the entry type and stores the entry and callback that the action button later uses.
 * The music playing when the popup is enabled is replayed when it is disabled, and any one-shot
 * sound is stopped.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CollectionInfoUI : MonoBehaviour
{
    private Text sure_text;
    private Text desText;
    private Image icon_image;


    /// <summary>
    /// 关闭按钮
    /// </summary>
    private Image closeBtn;

    /// <summary>
    /// 关闭的遮罩
    /// </summary>
    private GameObject mask;

    /// <summary>
    /// 名字
    /// </summary>
    private Text Text;

    /// <summary>
    /// 点击跳转跳过
    /// </summary>
    private GameObject sure_btn;

    private CollectionItem collectionItem;

    /// <summary>
    /// Set by updateInfo. When the action button is pressed for a fish or effect entry, it is
    /// invoked and then cleared.
    /// </summary>
    public System.Action callBack;

    private GameObject knowbg_image;

    /// <summary>
    /// Music name captured in OnEnable so that OnDisable can switch back to it after a one-shot
    /// preview.
    /// </summary>
    private string CurrentMusicName;

    GameObject uiObjs;
    Image dieIcon;
    void Awake() {
        desText = DisplayUtil.GetChildComponent<Text>(gameObject, "desText");
        sure_text = DisplayUtil.GetChildComponent<Text>(this.gameObject, "sure_text");
        icon_image = DisplayUtil.GetChildComponent<Image>(this.gameObject, "icon_image");
        closeBtn = DisplayUtil.GetChildComponent<Image>(this.gameObject, "closeBtn");
        uiObjs = DisplayUtil.GetChild(this.gameObject, "objs", true);
        dieIcon = DisplayUtil.GetChildComponent<Image>(this.gameObject, "dieIcon");
        mask = DisplayUtil.GetChild(this.gameObject, "mask", true);

        Text = DisplayUtil.GetChildComponent<Text>(this.gameObject, "Text");
        sure_btn = DisplayUtil.GetChild(this.gameObject, "sure_btn", true);

        knowbg_image = DisplayUtil.GetChild(this.gameObject, "knowbg_image", true);
        // The action button starts hidden; the updateInfo calls in showInfo decide whether it
        // appears.
        sure_btn.SetActive(false);

        EventTriggerListener.Get(mask.gameObject).SetEventHandle(EnumTouchEventType.OnClick, (a, b, c) =>
         {
             CollectionUIScrollView.Instance.hideInfo();
         });

        EventTriggerListener.Get(closeBtn.gameObject).SetEventHandle(EnumTouchEventType.OnClick, (a, b, c) =>
         {
             CollectionUIScrollView.Instance.hideInfo();
         });
        // The action depends on the stored entry. A fish entry marks its id as the skip in use,
        // runs the callback, closes the popup and shows a used message. An effect entry runs the
        // callback and closes the popup. Any other entry plays its audio as a one-shot.
        EventTriggerListener.Get(sure_btn.gameObject).SetEventHandle(EnumTouchEventType.OnClick, (e, f, g) =>
         {
             if (collectionItem != null && collectionItem is FishCollection)
             {
                 CollectionUIScrollView.setUsingSkip(collectionItem.collectionID);
                 if (callBack != null)
                     callBack();
                 CollectionUIScrollView.Instance.hideInfo();
                 GameController.msg.showMsg("已使用");
                 callBack = null;
             }
             else if (collectionItem != null && collectionItem is EffectCollection)
             {
                 if (callBack != null)
                 {
                     callBack();
                 }
                 CollectionUIScrollView.Instance.hideInfo();
                 callBack = null;
             }
             else if (collectionItem != null)
             {
                 SoundManager.Instance.PlayOnShotMusic(collectionItem.AuidoPath);
             }
         });
        knowbg_image.SetActive(true);
    }

    void OnEnable() {
        CurrentMusicName = SoundManager.Instance.CurrentMusicName;
    }

    /// <summary>
    /// Album entries hide the regular widgets and show only their picture. They return before the
    /// stored entry, text and icon are updated.
    /// </summary>
    public void showInfo(CollectionItem collectionItem, System.Action cb)
    {
      
        if(collectionItem is EffectCollection)
        {
            EffectCollection collection = collectionItem as EffectCollection;
            updateInfo(collection, cb);
            // The button reads as unload when the effect is in use, and as use otherwise.
            if (collection.isUsing())
            {
                sure_text.text = "卸载";
            }
            else
            {
                sure_text.text = "使用";
            }
            HippoManager.sendEvent("Select EffectCollection", collection.collectionID.ToString(), "Prop");
        }else if(collectionItem is AlbumCollectionItem)
        {
            desText.text = string.Empty;
            icon_image.gameObject.SetActive(false);
            Text.text = string.Empty;
            uiObjs.gameObject.SetActive(false);
            dieIcon.gameObject.SetActive(true);
            dieIcon.sprite = MapGeneration.Instance.getDieSprite((collectionItem as AlbumCollectionItem).pictureName);

            HippoManager.sendEvent("Select AlbumCollectionItem", collectionItem.collectionID.ToString(), "Prop");
            return;
        }
        else
        {
            if (collectionItem is FishCollection)
            {
                updateInfo(collectionItem as FishCollection, cb);
                // Viewing a fish entry or a plain entry calls unCollectionLock with the entry's id
                // and "False".
                CollectionUIScrollView.unCollectionLock(collectionItem.collectionID, false.ToString());
                sure_text.text = "使用";
                HippoManager.sendEvent("Select FishCollection", collectionItem.collectionID.ToString(), "Prop");

            }
            else
            {
                CollectionUIScrollView.unCollectionLock(collectionItem.collectionID, false.ToString());
                sure_btn.gameObject.SetActive(false);
                sure_text.text = "播放";
                HippoManager.sendEvent("Select Collection", collectionItem.collectionID.ToString(), "Prop");

            }
        }
        uiObjs.gameObject.SetActive(true);
        dieIcon.gameObject.SetActive(false);
        this.collectionItem = collectionItem;

        desText.text = collectionItem.collection;

        icon_image.sprite = MapGeneration.Instance.getFishSprite(collectionItem.collectionPath);
        Text.text = collectionItem.collectionName;



        icon_image.gameObject.SetActive(true);
        icon_image.SetNativeSize();
        // Scales the native-size icon to a width of 125 while keeping its aspect ratio. For
        // example, a 250x100 sprite gives a factor of 2 and ends at 125x50. Entries other than
        // fish or effect are then halved, to 62.5x25.
        var offside = icon_image.rectTransform.sizeDelta.x / 125;
        icon_image.rectTransform.sizeDelta = icon_image.rectTransform.sizeDelta / offside;
        if (!(collectionItem is FishCollection) && !(collectionItem is EffectCollection))
            icon_image.rectTransform.sizeDelta = icon_image.rectTransform.sizeDelta * 0.5f;

    }

    /// <summary>
    /// A fish entry shows the action button only when isSkipLock returns true; an effect entry
    /// always shows it.
    /// </summary>
    public void updateInfo(FishCollection collectionItem, System.Action cb)
    {
        callBack = cb;
        bool isLock = collectionItem.isSkipLock();

        sure_btn.gameObject.SetActive(isLock);
    }

    public void updateInfo(EffectCollection collectionItem, System.Action cb)
    {
        callBack = cb;
        bool isLock = true;
        sure_btn.gameObject.SetActive(isLock);
    }

    public void updateInfo(CollectionItem collectionItem)
    {
    }

    /// <summary>
    /// Deactivates itself, restores the music captured in OnEnable and force-stops any one-shot
    /// played by the action button.
    /// </summary>
    void OnDisable()
    {
        gameObject.SetActive(false);
        SoundManager.Instance.PlayMusic(CurrentMusicName);
        SoundManager.Instance.ForcedClosurePlayOnShotMusic();
    }

    void OnDestroy()
    {
        EventTriggerListener.Get(mask.gameObject).RemoveEventHandle(EnumTouchEventType.OnClick);
        EventTriggerListener.Get(closeBtn.gameObject).RemoveEventHandle(EnumTouchEventType.OnClick);
    }

}
