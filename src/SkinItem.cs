/*
 * Binds one pooled list cell to a collection entry, either a fish skin or an effect. SetItemData
 * stores the entry and its index, then shows either a locked view with an unlock button or an
 * unlocked view with icon, name, new-tip and in-use marker. Tapping the icon opens the shared info
 * panel with UserCallBack as its follow-up, which selects a fish skin or switches an effect on or
 * off. Pressed and normal states differ only in sizes.
 */
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

public class SkinItem : MonoBehaviour
{
    private Button unLock;
    private RectTransform bottom;
    private RectTransform user;
    private RectTransform tips;

    private Image iconImg;
    private RectTransform iconImgRect;
    private Button LockImg;

    private GameObject olock;
    private Text skinCellName;

    /// <summary>
    /// Holds isSkipLock for the bound entry; while false, NormalStatus and PressedStatus do
    /// nothing.
    /// </summary>
    private bool isUnLock;

    /// <summary>
    /// Index and entry from the last SetItemData call, used to rebind later; nothing rebinds while
    /// the entry is still null.
    /// </summary>
    private int mItemDataIndex = -1;
    private CollectionItem fishCollection;
    private JumpSkin jumpSkin;

    // Use this for initialization
    void Awake()
    {
        // Expects UnLock and SkinCellName under this object and Bottom, User, Tips and IconImg
        // under Lock; the icon also carries the button that runs LockClick.
        unLock = DisplayUtil.GetChild(gameObject, "UnLock").GetComponent<Button>();
        olock = DisplayUtil.GetChild(gameObject, "Lock");
        bottom = DisplayUtil.GetChild(olock, "Bottom").GetComponent<RectTransform>();
        user = DisplayUtil.GetChild(olock, "User").GetComponent<RectTransform>();
        tips = DisplayUtil.GetChild(olock, "Tips").GetComponent<RectTransform>();
        iconImg = DisplayUtil.GetChild(olock, "IconImg").GetComponent<Image>();
        iconImgRect = iconImg.GetComponent<RectTransform>();
        LockImg = iconImg.GetComponent<Button>();

        skinCellName = DisplayUtil.GetChild(gameObject, "SkinCellName").GetComponent<Text>();

        LockImg.onClick.AddListener(LockClick);
        unLock.onClick.AddListener(UnLockClick);
    }

    public void Init()
    {

    }

    private void OnEnable()
    {
        // Redraws from the stored entry each time the cell is enabled.
        if(fishCollection!=null)
        {
            SetItemData();
        }
    }

    void LockClick()
    {
        // The panel keeps UserCallBack to run later; the type-specific steps below follow straight
        // after this call.
        SingletonMono<CollectionUIScrollView>.Instance.showInfo(fishCollection,UserCallBack);

        if (fishCollection is FishCollection)
        {
            FishCollection collection = fishCollection as FishCollection;
            collection.UnLock();
            tips.gameObject.SetActive(false);
            HippoManager.sendEvent("Useing", "fishSkip" + collection.collectionID.ToString(), "Prop");
        }
        else if (fishCollection is EffectCollection)
        {
            EffectCollection collection = fishCollection as EffectCollection;
            // The new flag is cleared by id string, and the tip then shows whatever IsNew returns.
            EffectCollection.SetNew(fishCollection.collectionID + "", false);
            tips.gameObject.SetActive(collection.IsNew());
            HippoManager.sendEvent("Useing", "effectSkip" + collection.collectionID.ToString(), "Prop");
        }
    }

    void UserCallBack()
    {
        // Fish: enlarges this cell and passes the scroll view this cell, its icon and the sprite
        // loaded from norPath, then shows the marker if this id is the skip in use.
        if (fishCollection is FishCollection)
        {
            PressedStatus();
            SingletonMono<CollectionUIScrollView>.Instance.showSkinInfo(fishCollection.collectionName, this,
                    iconImg.sprite, SingletonMono<MapGeneration>.Instance.getFishSprite(GetNormalSkin()));

            user.gameObject.SetActive(CollectionUIScrollView.isUsingSkip(fishCollection.collectionID));
        }
        else if (fishCollection is EffectCollection)
        {
            EffectCollection collection = fishCollection as EffectCollection;
            // Effect: flips the flag and sends JumpSkin -1 if the effect was in use and is now
            // off, otherwise this effect's id.
            bool isUsing = collection.isUsing();
            collection.setUsing(!isUsing);
            JumpSkin.SetUsingEffectSiknState(isUsing ? -1 : fishCollection.collectionID);
        }
    }

    JumpSkin JumpSkin
    {
        get
        {
            // Unity's bool test treats a destroyed component as missing, so the scene-wide search
            // for fishJump reruns until a live JumpSkin is cached.
            jumpSkin = !jumpSkin ? GameObject.Find("fishJump").GetComponent<JumpSkin>() : jumpSkin;
            return jumpSkin;
        }
    }

    //解锁方式	0免费 1金币 2砖石 3视频 4直接解锁 5加群
    void UnLockClick()
    {
        // Only FishCollection entries act here. Method 4 plays an ad whose completion callback
        // rebinds every cell in the list; any other method shows a not-unlocked message.
        FishCollection collection = fishCollection as FishCollection;
        if (collection != null)
        {
            if (collection.ObtainingMethod == 4)
            {
                Action callBack = () =>
                {
                    if (collection != null)
                    {
                        SkinLeftToRight.instance.RefreshAll();
                    }
                };
                HippoManager.Instance.PlayAD_1(PlayADType.UnLockFishSkip,null, null,callBack);
            }
            else
            {
                GameController.msg.showMsg("未解锁");
            }
        }
    }

    /// <summary>
    /// Unselected sizes: marker and tip 101.4 by 113.4 and icon 102 square, against 118.3 by 132.3
    /// and 119 in PressedStatus.
    /// </summary>
    public void NormalStatus()
    {
        if (!isUnLock)
        {
            return;
        }

        //未选中状态
        bottom.sizeDelta = new Vector2(102.49f, 113.4f);
        user.sizeDelta = new Vector2(101.4f, 113.4f);
        tips.sizeDelta = new Vector2(101.4f, 113.4f);
        iconImgRect.sizeDelta = new Vector2(102f, 102f);

        EffectCollection effect = fishCollection as EffectCollection;
        // Effects read their own flag; fish skins ask the scroll view whether this id is the skip
        // in use.
        user.gameObject.SetActive(effect != null ? effect.isUsing() : CollectionUIScrollView.isUsingSkip(fishCollection.collectionID));
    }

    void PressedStatus()
    {
        if (!isUnLock)
        {
            return;
        }
        //选中状态
        bottom.sizeDelta = new Vector2(102.49f, 113.4f);
        user.sizeDelta = new Vector2(118.3f, 132.3f);
        tips.sizeDelta = new Vector2(118.3f, 132.3f);
        iconImgRect.sizeDelta = new Vector2(119f, 119f);
    }

    string GetNormalSkin()
    {
        // Casts without a check, so it is only called from the fish branch of UserCallBack.
        return (fishCollection as FishCollection).norPath;
    }

    public void SetItemData()
    {
        if (fishCollection != null)
        {
            SetItemData(fishCollection, mItemDataIndex);
        }
    }

    public void SetItemData(CollectionItem collectionItem, int itemIndex)
    {
        // FishCollection goes to the fish overload; every other entry is cast to EffectCollection.
        FishCollection fish = collectionItem as FishCollection;
        if (fish != null)
        {
            SetItemData(fish, itemIndex);
        }
        else
        {
            SetItemData(collectionItem as EffectCollection, itemIndex);
        }
    }

    public void SetItemData(FishCollection itemData, int itemIndex)
    {
        mItemDataIndex = itemIndex;
        fishCollection = itemData;
        isUnLock = itemData.isSkipLock();
        if (isUnLock)
        {
            unLock.gameObject.SetActive(false);
            olock.SetActive(true);
            
            iconImg.sprite = SingletonMono<MapGeneration>.Instance.getFishSprite(itemData.collectionPath);

            // The in-use skin starts pressed and registers itself and its name with the scroll
            // view as the selection.
            if (CollectionUIScrollView.isUsingSkip(itemData.collectionID))
            {
                user.gameObject.SetActive(true);
                PressedStatus();
                SingletonMono<CollectionUIScrollView>.Instance.setSkinIndex(this);
                SingletonMono<CollectionUIScrollView>.Instance.setSkinName(fishCollection.collectionName);
            }
            else
            {
                NormalStatus();
            }
            skinCellName.text = itemData.collectionName;
            tips.gameObject.SetActive(itemData.isNew());
            skinCellName.gameObject.SetActive(true);
        }
        else
        {
            unLock.gameObject.SetActive(true);
            olock.SetActive(false);
            
            // Locked cells put the getTip hint in the name label but keep the label hidden.
            skinCellName.text = itemData.getTip();
            skinCellName.gameObject.SetActive(false);
        }
    }

    public void SetItemData(EffectCollection itemData, int itemIndex)
    {
        mItemDataIndex = itemIndex;
        fishCollection = itemData;
        isUnLock = itemData.isSkipLock();
        if (isUnLock)
        {
            unLock.gameObject.SetActive(false);
            olock.SetActive(true);
            
            iconImg.sprite = SingletonMono<MapGeneration>.Instance.getFishSprite(itemData.collectionPath);

            // Same flow as the fish overload, but the in-use check reads the effect's own flag and
            // the locked branch leaves the name text unchanged.
            if (itemData.isUsing())
            {
                user.gameObject.SetActive(true);
                PressedStatus();
                SingletonMono<CollectionUIScrollView>.Instance.setSkinIndex(this);
                SingletonMono<CollectionUIScrollView>.Instance.setSkinName(fishCollection.collectionName);
            }
            else
            {
                NormalStatus();
            }
            skinCellName.text = itemData.collectionName;
            tips.gameObject.SetActive(itemData.IsNew());
            skinCellName.gameObject.SetActive(true);
        }
        else
        {
            unLock.gameObject.SetActive(true);
            olock.SetActive(false);
            skinCellName.gameObject.SetActive(false);
        }
    }


    void OnDestroy()
    {
    }
}
