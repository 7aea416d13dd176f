/*
 * Shows one collection entry as a UI cell, either revealed (known background, icon, name) or
 * hidden (unknown background, hint text). InitItemDataView stores the item and picks a Show
 * overload by its runtime type, or calls Hide for null. OnEnable re-renders the stored item. The
 * click handlers registered in Awake read that same stored item. Awake must run before any Show or
 * Hide call, because it fills every widget field from child objects found by name.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace SuperScrollView
{
public class ItemDataView : MonoBehaviour
{
    #region 成员变量
    private Image unKnowbg_image;
    private Image knowbg_image;
    private Image icon_image;
    private Text Text;
    private GameObject useing_image;
    /// <summary>
    /// Last item passed to InitItemDataView; OnEnable and both click handlers read it, so it must
    /// stay in step with what is displayed.
    /// </summary>
    private CollectionItem _collectionItem;
    private GameObject new_image;
    #endregion

    private CollectionItem collectionItem
    {
        get
        {
            return this._collectionItem;
        }
        set
        {
            this._collectionItem = value;
        }
    }

    private void OnEnable()
    {
        // Awake runs before OnEnable, so the widget fields are set here. On first enable the
        // stored item is still null, which hides the cell.
        InitItemDataView(collectionItem);
    }
    #region 公用方法

    public void InitItemDataView(CollectionItem collectionItem)
    {
        // Stored before SetActive(true) so that an OnEnable raised by that call re-renders this
        // item rather than the previous one.
        this.collectionItem = collectionItem;
        if (collectionItem != null)
        {
            gameObject.SetActive(true);
            // Type tests run in this order and the first match wins; any other non-null item falls
            // through to the general overload.
            if (collectionItem is FishCollection)
            {
                Show(collectionItem as FishCollection);
            }
            else if (collectionItem is CourseCollectionItem)
            {
                Show(collectionItem as CourseCollectionItem);
            }
            else if (collectionItem is AlbumCollectionItem)
            {
                Show(collectionItem as AlbumCollectionItem);
            }
            else if (collectionItem != null)
            {
                Show(collectionItem);
            }
        }
        else
        {
            Hide();
        }

    }

    /// <summary>
    /// Here isLock true shows the known background, the icon and AnimationName. False shows the
    /// unknown background and a hint built from UnlockLevel. The icon is always the same named
    /// sprite, whatever the item.
    /// </summary>
    public void Show(CourseCollectionItem courseCollectionItem)
    {
        bool isLock = courseCollectionItem.isCourseLock();
        bool isnew = courseCollectionItem.isNewCourse();
        icon_image.sprite = MapGeneration.Instance.getFishSprite("bg_bofang");
        unKnowbg_image.gameObject.SetActive(!isLock);
        knowbg_image.gameObject.SetActive(isLock);
        icon_image.gameObject.SetActive(isLock);
        icon_image.SetNativeSize();
        new_image.SetActive(isnew);
        if (!isLock)
        {
            Text.text = "通关第" + courseCollectionItem.UnlockLevel + "获取";
        }
        else
        {
            Text.text = courseCollectionItem.AnimationName;
        }
    }

    private void Show(FishCollection fishCollection)
    {
        bool isLock = fishCollection.isSkipLock();
        unKnowbg_image.gameObject.SetActive(!isLock);
        // The in-use badge is driven by the scroll view's record of which collectionID is
        // currently in use.
        useing_image.gameObject.SetActive(CollectionUIScrollView.isUsingSkip(fishCollection.collectionID));
        knowbg_image.gameObject.SetActive(isLock);
        // Reads the stored field rather than the parameter; both refer to the same object because
        // InitItemDataView set the field first.
        icon_image.sprite = MapGeneration.Instance.getFishSprite(collectionItem.collectionPath);
        icon_image.gameObject.SetActive(isLock);
        icon_image.SetNativeSize();
        new_image.SetActive(CollectionUIScrollView.isCollectionNew(collectionItem.collectionID));
        if (isLock)
        {
            Text.text = collectionItem.collectionName;
        }
        else
        {
            Text.text = fishCollection.getTip();
        }
    }

    private void Show(CollectionItem collectionItem)
    {
        bool isLock = CollectionUIScrollView.isCollectionLock(collectionItem);
        useing_image.gameObject.SetActive(false);
        icon_image.sprite = MapGeneration.Instance.getFishSprite(collectionItem.collectionPath);
        unKnowbg_image.gameObject.SetActive(!isLock);
        icon_image.gameObject.SetActive(isLock);
        icon_image.SetNativeSize();
        // Halves the native size, so a 200x100 sprite ends up 100x50.
        icon_image.rectTransform.sizeDelta = icon_image.rectTransform.sizeDelta * 0.5f;
        knowbg_image.gameObject.SetActive(isLock);
        new_image.SetActive(CollectionUIScrollView.isCollectionNew(collectionItem.collectionID));
        if (isLock)
        {
            Text.text = collectionItem.collectionName;
        }
        else
        {
            // The hint shows getLevel + 1, so a getLevel of 4 produces a 5 in the text.
            Text.text = "第" + (collectionItem.getLevel + 1) + "关道具获取";
        }
    }

    private void Show(AlbumCollectionItem albumCollectionItem)
    {
        // The revealed state uses the sprite named after pictureName; otherwise a fixed named
        // placeholder sprite is used.
        bool isLock = albumCollectionItem.isCourseLock(albumCollectionItem.pictureName);
        if (isLock)
        {
            icon_image.sprite = MapGeneration.Instance.getDieSprite(albumCollectionItem.pictureName);
        }
        else
        {
            icon_image.sprite = MapGeneration.Instance.getDieSprite("bg_sifaweihuode");
        }
        unKnowbg_image.gameObject.SetActive(!isLock);
        knowbg_image.gameObject.SetActive(isLock);
        icon_image.gameObject.SetActive(isLock);
        (icon_image.transform as RectTransform).sizeDelta = new Vector2(128, 128);
        new_image.SetActive(AlbumCollectionItem.IsNew(albumCollectionItem.pictureName));
        if (isLock)
        {
            Text.text = albumCollectionItem.pictureName;
        }
        else
        {
            Text.text = "第" + albumCollectionItem.UnlockChapter + "章死亡获取";
        }
    }

    /// <summary>
    /// Resets the cell to the unknown look and clears the text before deactivating it, so a later
    /// enable starts from a neutral state.
    /// </summary>
    private void Hide()
    {
        useing_image.gameObject.SetActive(false);
        unKnowbg_image.gameObject.SetActive(true);
        knowbg_image.gameObject.SetActive(false);
        icon_image.gameObject.SetActive(false);
        Text.text = string.Empty;
        gameObject.SetActive(false);
    }

    #endregion

    private void Awake()
    {
        // Each widget is found by child name, so renaming a child in the prefab breaks these
        // lookups.
        unKnowbg_image = DisplayUtil.GetChild(gameObject, "unKnowbg_image").GetComponent<Image>();
        knowbg_image = DisplayUtil.GetChild(gameObject, "knowbg_image").GetComponent<Image>();
        icon_image = DisplayUtil.GetChild(gameObject, "icon_image").GetComponent<Image>();
        Text = DisplayUtil.GetChild(gameObject, "Text").GetComponent<Text>();
        useing_image = DisplayUtil.GetChild(gameObject, "useing_image");
        new_image = DisplayUtil.GetChild(gameObject, "new");
        //注册解锁框点击事件
        EventTriggerListener.Get(knowbg_image.gameObject).SetEventHandle(EnumTouchEventType.OnClick,
            (GameObject l, System.Object a, System.Object[] p) =>
            {

                // This test is separate from the course test below, so an album item also takes
                // the else branch and opens the info panel.
                if (collectionItem is AlbumCollectionItem)
                {
                    AlbumCollectionItem.SetNew((collectionItem as AlbumCollectionItem).pictureName.ToString(), false);
                    new_image.SetActive(AlbumCollectionItem.IsNew((collectionItem as AlbumCollectionItem).pictureName));
                }
                if (collectionItem is CourseCollectionItem)
                {
                    CourseCollectionItem courseCollectionItem = collectionItem as CourseCollectionItem;
                    // The new flag for a course is keyed by UnlockLevel as a string, and the same
                    // level is then used to read the flag back.
                    CourseCollectionItem.SetNew(courseCollectionItem.UnlockLevel.ToString(), false);
                    new_image.SetActive(CourseCollectionItem.IsNew(courseCollectionItem.UnlockLevel));
                    // isJianMu selects which Lua function receives the AnimationID.
                    if (!courseCollectionItem.isJianMu)
                    {
                        LuaManager.Instance.CallFunction("ChapterAnimationModule.PlayAnimationForName",
                        (collectionItem as CourseCollectionItem).AnimationID);
                    }
                    else
                    {
                        LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon8",
                        (collectionItem as CourseCollectionItem).AnimationID);
                    }
                    HippoManager.sendEvent("Select CourseCollectionItem", collectionItem.collectionID.ToString(),
                        "Prop");
                }
                else
                {
                    CollectionUIScrollView.Instance.showInfo(collectionItem, () =>
                    {
                        // The close callback expects a ListItem5 on the direct parent and resets
                        // its data.
                        transform.parent.gameObject.GetComponent<ListItem5>().ResetData();
                    });
                    new_image.SetActive(false);
                }

                // Runs after every click on the known background, whatever the item type.
                LuaManager.Instance.CallFunction("CollectionUIModule.RefreshNew");

            });

        //注册未解锁框点击事件
        EventTriggerListener.Get(unKnowbg_image.gameObject).SetEventHandle(EnumTouchEventType.OnClick,
            (GameObject l, System.Object a, System.Object[] p) =>
            {
                GameController.msg.showMsg("未解锁");
            });
    }

    private void OnDestroy()
    {
        // Removes the click handlers that Awake registered on the same two objects.
        EventTriggerListener.Get(knowbg_image.gameObject).RemoveEventHandle(EnumTouchEventType.OnClick);
        EventTriggerListener.Get(unKnowbg_image.gameObject).RemoveEventHandle(EnumTouchEventType.OnClick);
    }
}
}
