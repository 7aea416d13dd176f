/*
 * Keeps the catalogue screen's data and its unlock and "new" state. Loaders call the static add
 * methods to fill static lists. Each Show method copies one list into an instance dictionary keyed
 * by ID, which drops duplicates, and then hands that dictionary to a scroll-view data manager
 * through a finish method. Unlock, "new" and in-use flags are kept in PlayerPrefs under prefixed
 * keys, and several classes share the "CollectionId" and "SkipLock" prefixes. While the object is
 * enabled, mouse events subscribed from the input system drive swipe paging. FishSkipLuckyDraw
 * picks a random drawable skin and plays a highlight cycle that slows down before it lands on that
 * skin.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

#region ScrollView表格
/// <summary>
/// Singleton MonoBehaviour. Its static lists and static query methods can be used before any
/// instance exists, but the dictionaries and view references are per instance and are set up in
/// Awake and Start.
/// </summary>
public class CollectionUIScrollView : SingletonMono<CollectionUIScrollView>
{
    /// <summary>
    /// These static lists only grow through the add methods and are never cleared in this class.
    /// Calling an add method twice with the same ID stores both entries here.
    /// </summary>
    static List<CollectionItem> collectionItems = new List<CollectionItem>();
    static List<FishCollection> fishCollectionItems = new List<FishCollection>();
    static List<CourseCollectionItem> courseCollectionItem = new List<CourseCollectionItem>();
    static List<AlbumCollectionItem> albumCollectionItems = new List<AlbumCollectionItem>();
    static List<EffectCollection> effectCollectionItems = new List<EffectCollection>();
    /// <summary>
    /// Holds the same CourseCollectionItem objects that are in courseCollectionItem, limited to
    /// those registered with isJianMu true. getYeMuName searches only this subset.
    /// </summary>
    static List<CourseCollectionItem> jianmu=new List<CourseCollectionItem>();

    /// <summary>
    /// 皮肤图标数据
    /// </summary>
    static SpriteData collectionSpriteData;

    /// <summary>
    /// Appends without checking for duplicates. The per-instance addCollection overload later keeps
    /// only the first entry for each ID.
    /// </summary>
    public static void add(int collectionID, string collectionName, string collectionPath, string collection, int getLevel,string AuidoPath)
    {
        collectionItems.Add(new CollectionItem(collectionID, collectionName, collectionPath, collection, getLevel, AuidoPath));
    }
    /// <summary>
    /// Argument order is remapped for the FishCollection constructor: collection1 becomes norPath
    /// and collection2 becomes collection. For example, addSkin(7, n, "a", "b", "c", ...) stores
    /// collectionPath "a", norPath "b" and collection "c".
    /// </summary>
    public static void addSkin(int collectionID, string collectionName, string collectionPath, string collection1, string collection2 , int getLevel, string audioPath, int ObtainingMethod, int NeedQuantity)
    {
        fishCollectionItems.Add(new FishCollection(collectionID, collectionName, collectionPath,collection1, collection2, getLevel, audioPath, ObtainingMethod, NeedQuantity));
    }
    public static void addEffect(int Id, string Name, string Exhibition, string Describe)
    {
        effectCollectionItems.Add(new EffectCollection(Id, Name, Exhibition, Describe));
    }
    public static void addCourse(string AnimationName, string AnimationID, int UnlockLevel,int chapters,bool isJianMu)
    {
        // The same object goes into both lists when isJianMu is true, so a change to it is visible
        // through either list.
        CourseCollectionItem c = new CourseCollectionItem(AnimationName, AnimationID, UnlockLevel,chapters, isJianMu);
        courseCollectionItem.Add(c);

        if (isJianMu && c!=null)
        {
            jianmu.Add(c);
        }

    }
    /// <summary>
    /// Linear search that returns the AnimationID of the first flagged entry whose UnlockLevel
    /// equals levelIndex. For example, entries with UnlockLevel 2 and 5 and levelIndex 5 return the
    /// second entry's AnimationID; levelIndex 3 returns string.Empty.
    /// </summary>
    public static string getYeMuName(int levelIndex)
    {
        foreach (var item in jianmu)
        {
            if (item.UnlockLevel == levelIndex)
            {
                return item.AnimationID;
            }
        }
        return string.Empty;
    }
    public static void addAlbum(string pictureName, int UnlockChapter)
    {
        albumCollectionItems.Add(new AlbumCollectionItem(pictureName, UnlockChapter));
    }

    static bool isShow = false;
    /// <summary>
    /// 咸鱼幸运转盘的判断
    /// </summary>
    public static void isLuckFishSkip(int ObtainingMethod, int curQuantity, System.Action action = null)
    {
        // Only runs the callback when one is given.
        if (action != null) action();
    }

    /// <summary>
    /// 解锁皮肤后显示获取提示
    /// </summary>
    /// <param name="fishCollectionItem">皮肤信息</param>
    /// <param name="action">回调</param>
    public static void UnLockFishSkin(FishCollection fishCollectionItem, Action action)
    {
        // The SpriteData holding the skin icons is cached in a static field. The first call loads
        // it asynchronously, so the Lua prompt appears only after loading finishes; later calls
        // show the prompt at once.
        if (collectionSpriteData == null)
        {
            ResourceInfo resInfo = ResourceManager.getInfoById("collectionsprite");
            if (resInfo != null)
            {
                LoaderManager.instance().loadInfo(resInfo, new Action<ResourceInfo>((ResourceInfo info) =>
                {
                    AssetBundleInfo bundleInfo = info as AssetBundleInfo;
                    GameObject spriteObject = Instantiate(bundleInfo.assetBundle.LoadAsset<GameObject>(resInfo.id));
                    collectionSpriteData = spriteObject.GetComponent<SpriteData>();
                    Sprite loadedSprite = collectionSpriteData.GetSprite(fishCollectionItem.collectionPath);
                    // Runs inside the load callback, so the prompt and the caller's action follow
                    // the asset load.
                    LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon1", "恭喜获取新皮肤", null, loadedSprite, fishCollectionItem.collectionName, true, action);
                }), null, 1);
            }
            else
            {
                // On this path only a log line is written; the prompt is not shown and action is
                // not invoked.
                LogUtil.debug("加载UIGameScene失败");
            }
        }
        else
        {
            Sprite sprite = collectionSpriteData.GetSprite(fishCollectionItem.collectionPath);
            LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon1", "恭喜获取新皮肤", null, sprite, fishCollectionItem.collectionName, true, action);
        }
    }

    /// <summary>
    /// Keys are collectionID for props, skins and effects, AnimationID for courses and pictureName
    /// for albums. Each add overload returns early on an existing key, so the first entry wins.
    /// </summary>
    Dictionary<int, CollectionItem> dic = new Dictionary<int, CollectionItem>();
    Dictionary<int, EffectCollection> effectCollectionDic = new Dictionary<int, EffectCollection>();
    Dictionary<int, FishCollection> fishCollectionDic = new Dictionary<int, FishCollection>();
    Dictionary<string, CourseCollectionItem> courseCollectionDic = new Dictionary<string, CourseCollectionItem>();
    Dictionary<string, AlbumCollectionItem> albumCollectionItemDic = new Dictionary<string, AlbumCollectionItem>();

    /// <summary>
    /// 道具数据管理器
    /// </summary>
    SuperScrollView.DataSourceMgr dataSourceMgr;
    /// <summary>
    /// 左右移动表格
    /// </summary>
    SuperScrollView.LeftToRightDemoScript leftToRightDemoScript;
    /// <summary>
    /// 道具详情
    /// </summary>
    CollectionInfoUI collectionInfoUI;
    /// <summary>
    /// 皮肤数据管理器
    /// </summary>
    SkinDataSourceMgr skinDataSourceMgr;
    /// <summary>
    /// 特效皮肤数据管理器
    /// </summary>
    EffectDataSourceMgr effectDataSourceMgr;
    /// <summary>
    /// 特效皮肤和皮肤的左右移动
    /// </summary>
    SkinLeftToRight skinLeftToRight;

    /// <summary>
    /// 订阅者
    /// </summary>
    CSPublicSubscribeSystem inputManagerCSPublicSubscribeSystem;
    /// <summary>
    /// Handles returned by Subscribe, kept so OnDisable can remove exactly these listeners. Null
    /// means not currently subscribed.
    /// </summary>
    object GetMouseButtonDown0Fun;
    object GetMouseButton0Fun;
    object GetMouseButtonUp0Fun;
    /// <summary>
    /// 是接住拖拽下一页
    /// </summary>
    bool canPage = false;
    /// <summary>
    /// Not read or written by any method here.
    /// </summary>
    int albumInex;
    /// <summary>
    /// The DataSourceMgr, LeftToRightDemoScript and SkinLeftToRight components are all looked up on
    /// the same "ScrollViewRoot" child. If the subscribe system cannot be found, OnEnable and
    /// OnDisable do nothing, and swipe paging never triggers.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        collectionInfoUI = DisplayUtil.GetChildComponent<CollectionInfoUI>(gameObject, "collectionInfoUI");
        dataSourceMgr = DisplayUtil.GetChildComponent<SuperScrollView.DataSourceMgr>(gameObject, "ScrollViewRoot");
        leftToRightDemoScript = DisplayUtil.GetChildComponent<SuperScrollView.LeftToRightDemoScript>(gameObject, "ScrollViewRoot");

        skinLeftToRight = DisplayUtil.GetChildComponent<SkinLeftToRight>(gameObject, "ScrollViewRoot");

        inputManagerCSPublicSubscribeSystem = Singleton<AdapterPublicSubscribeSystem>.Instance.Get("InputManager", "CS") as CSPublicSubscribeSystem;
    }

    /// <summary>
    /// The skin and effect managers are assigned here, not in Awake, so finishFishSkip and
    /// ShowSkipCollection need Start to have run first.
    /// </summary>
    private void Start()
    {
        skinDataSourceMgr = SkinDataSourceMgr.Get;
        effectDataSourceMgr = EffectDataSourceMgr.Get;
    }

    private void OnEnable()
    {
        // Each subscription happens only while its handle is null, so enabling again without a
        // disable in between does not add a second listener.
        if (inputManagerCSPublicSubscribeSystem != null)
        {
            if (GetMouseButtonDown0Fun == null)
                GetMouseButtonDown0Fun = inputManagerCSPublicSubscribeSystem.Subscribe("GetMouseButtonDown(0)", new MyAction(GetMouseButtonDown));
            if (GetMouseButton0Fun == null)
                GetMouseButton0Fun = inputManagerCSPublicSubscribeSystem.Subscribe("GetMouseButton(0)", new MyAction(GetMouseButton));
            if (GetMouseButtonUp0Fun == null)
                GetMouseButtonUp0Fun = inputManagerCSPublicSubscribeSystem.Subscribe("GetMouseButtonUp(0)", new MyAction(GetMouseButtonUp));
        }
    }

    /// <summary>
    /// Clearing input ends a drag that was in progress. Nulling the handles lets the next OnEnable
    /// subscribe again.
    /// </summary>
    private void OnDisable()
    {
        if (inputManagerCSPublicSubscribeSystem != null)
        {
            if (GetMouseButtonDown0Fun != null)
                inputManagerCSPublicSubscribeSystem.RemoveLitener(GetMouseButtonDown0Fun);
            if (GetMouseButton0Fun != null)
                inputManagerCSPublicSubscribeSystem.RemoveLitener(GetMouseButton0Fun);
            if (GetMouseButtonUp0Fun != null)
                inputManagerCSPublicSubscribeSystem.RemoveLitener(GetMouseButtonUp0Fun);
            input = false;
            GetMouseButtonDown0Fun = GetMouseButton0Fun = GetMouseButtonUp0Fun=null;
        }
    }
    /// <summary>
    /// 是否接住鼠标
    /// </summary>
    bool input = false;
    /// <summary>
    /// 点击时候的位置
    /// </summary>
    Vector2 inputPos;
    public void GetMouseButtonDown()
    {
        // Records where the press started; GetMouseButton measures the swipe from this point.
        input = true;
        inputPos = Input.mousePosition;
    }
    /// <summary>
    /// 左右翻页
    /// </summary>
    public void GetMouseButton()
    {

        // Paging needs both a paged tab (canPage) and a press that has not already turned a page.
        // Clearing input after one turn limits each press to a single page.
        if (canPage && input)
        {
            // A start x minus current x below -250 means the pointer moved more than 250 pixels to
            // the right. For example, a start at 400 and a current position of 700 give -300,
            // which calls onLeftClick.
            if (inputPos.x - Input.mousePosition.x < -250f)
            {
                leftToRightDemoScript.onLeftClick();
                input = false;
            }


            // A positive difference over 250 means the pointer moved left by that much. For
            // example, a start at 700 and a current position of 400 give 300, which calls
            // onRightClick.
            if (inputPos.x - Input.mousePosition.x > 250f)
            {
                leftToRightDemoScript.onRightClick();
                input = false;
            }

        }
    }
    /// <summary>
    /// 离开鼠标
    /// </summary>
    public void GetMouseButtonUp()
    {
        input = false;

    }


    /// <summary>
    /// 显示道具图鉴
    /// </summary>
    public void ShowPropCollection()
    {
        // Turns on swipe paging for this tab. ShowSkipCollection turns it off.
        canPage = true;
        Toggle toggle = DisplayUtil.GetChild(gameObject, "collection_btn", true).GetComponent<Toggle>();
        // Switches the tab toggle on to match the content being shown, writing only when it is
        // off.
        if (!toggle.isOn) toggle.isOn = true;
        // Copies the static list into the instance dictionary; IDs already present from earlier
        // calls are skipped.
        foreach (CollectionItem item in collectionItems)
            addCollection(item);
        Debug.LogError("????????????????????");
        finishCollection();
        // After the data is rebuilt, the pager is reset and its arrow buttons are refreshed. Skin
        // view does not do this because it does not use this pager.
        leftToRightDemoScript.reset();
        leftToRightDemoScript.setLeftRightButton();
    }

    /// <summary>
    /// 显示章节图鉴
    /// </summary>
    public void ShowCourseCollection()
    {
        canPage = true;
        Toggle toggle = DisplayUtil.GetChild(gameObject, "course_btn", true).GetComponent<Toggle>();
        if (!toggle.isOn) toggle.isOn = true;

        foreach (CourseCollectionItem item in courseCollectionItem)
            addCourseCollection(item);
        finishCourse();
        leftToRightDemoScript.reset();
        leftToRightDemoScript.setLeftRightButton();
    }
    /// <summary>
    /// 显示影集图鉴
    /// </summary>
    public void ShowAlbumCollection()
    {
        canPage = true;
        Toggle toggle = DisplayUtil.GetChild(gameObject, "album_btn", true).GetComponent<Toggle>();
        if (!toggle.isOn) toggle.isOn = true;
        foreach (AlbumCollectionItem item in albumCollectionItems)
            addalbumCollection(item);
        finishAlbum();
        leftToRightDemoScript.reset();
        leftToRightDemoScript.setLeftRightButton();
    }

    /// <summary>
    /// 显示更换皮肤窗口
    /// </summary>
    public void ShowSkipCollection()
    {
        // Skin view disables swipe paging and loads both skin and effect entries, then hands them
        // over in finishFishSkip.
        canPage = false;
        Toggle toggle = DisplayUtil.GetChild(gameObject, "skin_btn", true).GetComponent<Toggle>();
        if (!toggle.isOn) toggle.isOn = true;

        foreach (FishCollection item in fishCollectionItems)
            addFishCollection(item);
        foreach (EffectCollection item in effectCollectionItems)
            addEffectCollection(item);
        finishFishSkip();
    }

    /// <summary>
    /// 增加道具图鉴
    /// </summary>
    /// <param name="collectionItem"></param>
    public void addCollection(CollectionItem collectionItem)
    {
        // Unpacks the item and forwards it to the field-wise overload, which stores a new copy
        // rather than the passed object.
        addCollection(collectionItem.collectionID, collectionItem.collectionName, collectionItem.collectionPath, collectionItem.collection, collectionItem.getLevel, collectionItem.AuidoPath);
    }

    public void addEffectCollection(EffectCollection effectCollection)
    {
        addEffectCollection(effectCollection.collectionID, effectCollection.collectionName, effectCollection.collectionPath, effectCollection.Describe);
    }

    public void addFishCollection(FishCollection fishCollection)
    {
        // norPath is passed into the collectionPath1 slot, so it ends up as norPath again in the
        // new FishCollection.
        addFishCollection(fishCollection.collectionID, fishCollection.collectionName,fishCollection.collectionPath, fishCollection.norPath, fishCollection.collection, fishCollection.getLevel, fishCollection.AuidoPath, fishCollection.ObtainingMethod, fishCollection.NeedQuantity);
    }

    public void addCourseCollection(CourseCollectionItem courseCollectionItem)
    {
        addCourseCollection(courseCollectionItem.AnimationName, courseCollectionItem.AnimationID, courseCollectionItem.UnlockLevel, courseCollectionItem.chapters, courseCollectionItem.isJianMu);
    }
    public void addalbumCollection(AlbumCollectionItem albumCollectionItem)
    {
        addAlbumCollection(albumCollectionItem.pictureName, albumCollectionItem.UnlockChapter);
    }


    /// <summary>
    /// Returns early when the ID is already present, so repeated Show calls do not change entries
    /// added earlier.
    /// </summary>
    public void addCollection(int collectionID, string collectionName, string collectionPath, string collection, int getLevel, string AuidoPath)
    {
        if (dic.ContainsKey(collectionID))
        {
            return;
        }
        dic.Add(collectionID, new CollectionItem(collectionID, collectionName,collectionPath, collection, getLevel, AuidoPath));
    }
    public void addFishCollection(int collectionID, string collectionName, string collectionPath,string collectionPath1, string collection, int getLevel, string AuidoPath, int fishCollection, int NeedQuantity)
    {
        if (fishCollectionDic.ContainsKey(collectionID))
        {
            return;
        }
        fishCollectionDic.Add(collectionID, new FishCollection(collectionID, collectionName, collectionPath, collectionPath1,collection, getLevel, AuidoPath, fishCollection,NeedQuantity));
    }

    public void addEffectCollection(int collectionID, string collectionName, string Exhibition, string Describe)
    {
        if (effectCollectionDic.ContainsKey(collectionID))
        {
            return;
        }
        effectCollectionDic.Add(collectionID, new EffectCollection(collectionID, collectionName,Exhibition, Describe));
    }

    public void addCourseCollection(string AnimationName, string AnimationID, int UnlockLevel, int chapters, bool isJianMu)
    {
        if (courseCollectionDic.ContainsKey(AnimationID))
        {
            return;
        }
        // A new item is built with the same values, so the dictionary does not share objects with
        // the static lists.
        courseCollectionDic.Add(AnimationID, new CourseCollectionItem(AnimationName, AnimationID, UnlockLevel, chapters, isJianMu));
    }

    public void addAlbumCollection(string pictureName, int UnlockChapter)
    {
        if (albumCollectionItemDic.ContainsKey(pictureName))
        {
            return;
        }
        albumCollectionItemDic.Add(pictureName, new AlbumCollectionItem(pictureName, UnlockChapter));
    }

    /// <summary>
    /// Public cache of prop items in ascending ID order, built on the first finishCollection call.
    /// </summary>
    public Dictionary<int, CollectionItem> sort;
    public void finishCollection()
    {

        // Built only while null. Entries added to dic after the first build are not included
        // unless sort is set back to null.
        if (sort == null)
        {
            sort = new Dictionary<int, CollectionItem>();
            List<int> keys = new List<int>();
            foreach (var item in dic)
            {
                keys.Add(item.Key);
            }
            // The keys are sorted ascending and entries are inserted in that order. For example,
            // dic keys 1003, 1001 and 1002 are inserted as 1001, 1002, 1003.
            keys.Sort();

            foreach (var item in keys)
            {
                sort.Add(item, dic[item]);
            }
        }
        // Clears the manager, loads it with the new data, then resets the view; all three finish
        // methods for the shared manager follow this order.
        dataSourceMgr.CleanAll();
        dataSourceMgr.InitCollection(sort);
        dataSourceMgr.ResetView();
    }

    public void finishFishSkip()
    {

        // Only the skin manager is cleared before loading. The effect manager is given its
        // dictionary directly.
        skinDataSourceMgr.CleanAll();
        skinDataSourceMgr.InitFishSkip(fishCollectionDic);
        effectDataSourceMgr.InitEffectSkip(effectCollectionDic);
        skinDataSourceMgr.ResetView();
    }
    public void finishCourse()
    {
        dataSourceMgr.CleanAll();
        // Unlike props, courses and albums are passed in dictionary order with no sorting.
        dataSourceMgr.InitCourseCollectionItem(courseCollectionDic);
        dataSourceMgr.ResetView();
    }

    public void finishAlbum()
    {
        dataSourceMgr.CleanAll();
        dataSourceMgr.InitAlbumCollectionItem(albumCollectionItemDic);
        dataSourceMgr.ResetView();
    }




    #region collection的函数
    /// <summary>
    /// 道具是否解锁
    /// </summary>
    /// <returns><c>true</c>, if collectio lock was ised, <c>false</c> otherwise.</returns>
    /// <param name="collectionID">Collection I.</param>
    public static bool isCollectionLock(CollectionItem collectionItem)
    {
        if (LoadLevel.Instance.quanjisuo)
            return true;
        else
            return isCollectionLock(collectionItem.collectionID);

    }
    public static bool isCollectionNew(int collectionID)
    {

        // Compares against bool.ToString() ("True"). A missing key reads as "null" and gives
        // false.
        return PlayerPrefs.GetString("CollectionId" + collectionID, "null") == (true.ToString());
    }
    /// <summary>
    /// 道具是否解锁
    /// </summary>
    /// <returns><c>true</c>, if collectio lock was ised, <c>false</c> otherwise.</returns>
    /// <param name="collectionID">Collection I.</param>
    public static bool isCollectionLock(int collectionID)
    {
        // Only the key's existence matters, so a stored "False" still counts as unlocked but not
        // new.
        return PlayerPrefs.HasKey("CollectionId" + collectionID);
    }
    /// <summary>
    /// 解锁道具
    /// </summary>
    /// <param name="collectionID">Collection I.</param>
    /// <param name="isNew">If set to <c>true</c> is new.</param>
    public static void unCollectionLock(int collectionID, string isNew)
    {
        // Stores isNew as given. Passing true.ToString() makes isCollectionNew return true; for
        // example, unCollectionLock(5, "True") writes "True" under "CollectionId5".
        PlayerPrefs.SetString("CollectionId" + collectionID, isNew);
    }
    /// <summary>
    /// 解锁道具
    /// </summary>
    /// <param name="collectionItem">Collection I.</param>
    /// <param name="isNew">If set to <c>true</c> is new.</param>
    public static void unCollectionLock(CollectionItem collectionItem, string isNew)
    {
        unCollectionLock(collectionItem.collectionID, isNew);
    }
    #endregion
    #region 皮肤的函数
    public static bool isSkipLock(FishCollection fishCollection)
    {
        return isSkipLock(fishCollection.getLevel);
    }
    public static bool isSkipLock(int level)
    {
        // A level counts as reached when level minus one is at most the unlocked index. For
        // example, level 3 with UnlockLevelIndex 2 gives 2 <= 2, which is true.
        return level-1 <= LoadLevel.Instance.UnlockLevelIndex;
    }
    public static void setUsingSkip(int collectionID)
    {
        PlayerPrefs.SetString("UseingSkipKey", collectionID.ToString());
    }
    public static bool isUsingSkip(int collectionID)
    {
        // When nothing has been saved, ID 1001 is reported as the skin in use.
        return PlayerPrefs.GetString("UseingSkipKey", "1001") == collectionID.ToString();
    }
    #endregion
    /// <summary>
    /// 显示道具详情
    /// </summary>
    /// <param name="collectionItem">Collection item.</param>
    /// <param name="cb">回调</param>
    public void showInfo(CollectionItem collectionItem, Action cb)
    {
        collectionInfoUI.gameObject.SetActive(true);
        // Turns the detail panel on before filling it, then asks Lua to refresh the new markers.
        collectionInfoUI.showInfo(collectionItem, cb);

        LuaManager.Instance.CallFunction("CollectionUIModule.RefreshNew");

    }
    /// <summary>
    /// 退回图鉴
    /// </summary>
    public void hideInfo()
    {
        // Turns the list back on and hides the detail panel, then refreshes the new markers
        // through Lua.
        dataSourceMgr.gameObject.SetActive(true);
        collectionInfoUI.gameObject.SetActive(false);

        LuaManager.Instance.CallFunction("CollectionUIModule.RefreshNew");
    }
    /// <summary>
    /// 皮肤显示
    /// </summary>
    /// <param name="skinName">皮肤</param>
    /// <param name="skinItem">皮肤信息</param>
    /// <param name="sprite">皮肤图标</param>
    /// <param name="norSprite">未解锁皮肤图标</param>
    public void showSkinInfo(string skinName, SkinItem skinItem, Sprite sprite, Sprite norSprite)
    {
        skinLeftToRight.SetPressedSkin(skinItem, skinName, sprite, norSprite);
    }
    /// <summary>
    /// 设置默认的皮肤名字
    /// </summary>
    /// <param name="skinName"></param>
    public void setSkinName(string skinName)
    {
        skinLeftToRight.DefaultSkinName(skinName);
    }
    public void setSkinIndex(SkinItem item)
    {
        skinLeftToRight.DefaultSkinIndex(item);
    }
    /// <summary>
    /// 是否有章节图鉴在该关卡解锁
    /// </summary>
    /// <param name="level">关卡</param>
    public static bool EqualsLevel(int level)
    {
        // Searches every registered course, not only the jianmu subset.
        foreach (var item in courseCollectionItem)
        {
            if (item.UnlockLevel == level)
            {
                return true;
            }
        }
        return false;
    }
}
#endregion


#region collection数据项
public class CollectionItem
{
    public int collectionID; // 物品ID 
    public string collectionName; //物品名字
    public string collectionPath; // 物品Sprite
    public string collection; // 物品信息
    /// <summary>
    /// Compared against the unlock progress in CollectionUIScrollView.isSkipLock(FishCollection).
    /// </summary>
    public int getLevel = 0;

    public string AuidoPath;
    public CollectionItem(int collectionID, string collectionName, string collectionPath, string collection, int getLevel, string AuidoPath)
    {
        this.collectionID = collectionID;
        this.collectionName = collectionName;
        this.collectionPath = collectionPath;
        this.collection = collection;
        this.getLevel = getLevel;
        this.AuidoPath = AuidoPath;
    }

    /// <summary>
    /// Used by the course and album constructors that set only their own fields; the base fields
    /// keep their default values.
    /// </summary>
    public CollectionItem() { }
}

public class CourseCollectionItem : CollectionItem
{
    public string AnimationName;
    public string AnimationID;
    /// <summary>
    /// 解锁章节
    /// </summary>
    public int UnlockLevel;

    public int chapters;
    public bool isJianMu;
    /// <summary>
    /// 咸鱼跳跃章节图鉴
    /// </summary>
    /// <param name="getLevel"></param>
    /// <param name="AuidoPath"></param>
    /// <param name="ObtainingMethod"></param>
    /// <param name="NeedQuantity"></param>
    public CourseCollectionItem(int collectionID, string collectionName, string collectionPath, string collection, int getLevel, string AuidoPath, int ObtainingMethod, int NeedQuantity) : base(collectionID, collectionName, collectionPath, collection, getLevel, AuidoPath)
    {

    }

    /// <summary>
    /// 其他章节图鉴
    /// </summary>
    /// <param name="AnimationName">影集名字</param>
    /// <param name="AnimationID">动画章节换肤</param>
    /// <param name="UnlockLevel">解锁章节</param>
    /// <param name="chapters">章节</param>
    public CourseCollectionItem(string AnimationName, string AnimationID, int UnlockLevel, int chapters, bool isJianMu)
    {
        this.AnimationName = AnimationName;
        this.AnimationID = AnimationID;
        this.UnlockLevel = UnlockLevel;
        this.chapters = chapters;
        this.isJianMu = isJianMu;
    }
    public bool isCourseLock()
    {
        // Unlocked means the saved count is above 0, and new means it is exactly 1. For example, a
        // stored value of 2 is unlocked but not new, and a missing key is neither.
        if (LoadLevel.Instance.quanjisuo)
            return true;
        else
            return PlayerPrefs.GetInt("SetNewCourseKey" + AnimationID, 0) > 0;
    }
    public bool isNewCourse()
    {
        return PlayerPrefs.GetInt("SetNewCourseKey" + AnimationID, 0) == 1;
    }

    public static bool IsUnlockLevelPlayed(int UnlockLevel)
    {
        // The flag is stored as the string "True"; a missing key defaults to "False".
        return PlayerPrefs.GetString("IsUnlockLevelPlayed" + UnlockLevel, false.ToString()) == (true.ToString());
    }
    public static void SetUnlockLevelPlayed(int UnlockLevel)
    {
        // Checking before writing makes the Lua chapter animation play only once per UnlockLevel.
        if (IsUnlockLevelPlayed(UnlockLevel))
            return;
        PlayerPrefs.SetString("IsUnlockLevelPlayed" + UnlockLevel, true.ToString());
        LuaManager.Instance.CallFunction("ChapterAnimationModule.PlayAnimation",UnlockLevel);
    }
    
    public static void SetNew(string key, bool isNew)
    {
        // Uses the same "CollectionId" prefix as prop items, so SetNew("5", true) writes the same
        // entry as unCollectionLock(5, "True").
        PlayerPrefs.SetString("CollectionId" + key, isNew.ToString());
    }
    public static bool IsNew(int AnimationID)
    {
        return PlayerPrefs.GetString("CollectionId" + AnimationID, "false") == (true.ToString());
    }
}

public class AlbumCollectionItem : CollectionItem
{
    public string pictureName;
    public int UnlockChapter;

    public AlbumCollectionItem(int collectionID, string collectionName, string collectionPath, string collection, int getLevel, string AuidoPath, int ObtainingMethod, int NeedQuantity) : base(collectionID, collectionName, collectionPath, collection, getLevel, AuidoPath)
    {
    }

    public AlbumCollectionItem(string pictureName, int UnlockChapter)
    {
        this.pictureName = pictureName;
        this.UnlockChapter = UnlockChapter;
    }
    public static void SetNew(string key, bool isNew)
    {
        PlayerPrefs.SetString("CollectionId" + key, isNew.ToString());
    }
    public static void SetCourseLock(string key)
    {
        // A key whose value is currently not "True", including one already set to "False", is
        // marked new again before the lock flag is written.
        if (!IsNew(key))
            SetNew(key, true);
        PlayerPrefs.SetString("CourseLockCollectionId" + key, true.ToString());
    }
    public bool isCourseLock(string key)
    {
        // Reads only the key argument, not this instance's fields.
        if (LoadLevel.Instance.quanjisuo)
            return true;
        else
            return PlayerPrefs.GetString("CourseLockCollectionId" + key, false.ToString()) == (true.ToString());
    }

    public static bool IsNew(string key)
    {
        return PlayerPrefs.GetString("CollectionId" + key, "false") == (true.ToString());
    }
}
/// <summary>
/// 皮肤图鉴
/// </summary>
public class FishCollection : CollectionItem
{
    /// <summary>
    /// Selects the progress line that getTip shows; values 1 to 4 each have a line.
    /// </summary>
    public int ObtainingMethod;
    public int NeedQuantity;
    public string norPath;
    public FishCollection(int collectionID, string collectionName, string collectionPath,string collectionPath2, string collection, int getLevel, string AuidoPath, int ObtainingMethod, int NeedQuantity) : base(collectionID, collectionName, collectionPath, collection, getLevel, AuidoPath)
    {
        this.ObtainingMethod = ObtainingMethod;
        this.NeedQuantity = NeedQuantity;
        norPath = collectionPath2;
    }

    public bool isUseing()
    {
        return true;
    }

    /// <summary>
    /// Adds count to a stored counter that starts at 0. For example, the first UnLock(9) stores 1
    /// (unlocked and new); a second call stores 2 (unlocked, no longer new).
    /// </summary>
    public static void UnLock(int collectionID, int count=1)
    {
        int value= PlayerPrefs.GetInt("SkipLock" + collectionID, 0) + count;
        PlayerPrefs.SetInt("SkipLock" + collectionID, value);
    }
    public void UnLock()
    {
        int value = PlayerPrefs.GetInt("SkipLock" + collectionID, 0) + 1;
        PlayerPrefs.SetInt("SkipLock" + collectionID, value);
    }

    public bool isNew()
    {
        // Uses -1 as the default, so a skin never unlocked is not new.
        return 1 == PlayerPrefs.GetInt("SkipLock" + collectionID, -1);
    }
    public static bool isNew(int collectionID)
    {
        return 1 == PlayerPrefs.GetInt("SkipLock" + collectionID, -1);
    }
    public static bool isSkipLock(int collectionID)
    {
        // Missing keys read as -1, which counts as locked unless LoadLevel.Instance.quanjisuo is
        // set.
        int value = PlayerPrefs.GetInt("SkipLock" + collectionID, -1);
        if (LoadLevel.Instance.quanjisuo)
            return true;
        else
            return value > 0;
    }
    public bool isSkipLock()
    {
        int value = PlayerPrefs.GetInt("SkipLock" + collectionID, -1);
        if (LoadLevel.Instance.quanjisuo)
            return true;
        else
            return value > 0;
    }

    public string getTip()
    {
        // Builds "label:current/needed" from the matching counter. For example, method 3 with 4
        // saved deaths and NeedQuantity 10 gives "死亡次数:4/10". Any other value returns an empty
        // string.
        switch (ObtainingMethod)
        {
            case 1:
                return string.Format ( "咸鱼跳跃:{0}/{1}" , PlayerPrefs.GetInt(Singleton<DataVar>.Instance.fishJunpCount,0) , NeedQuantity);
            case 2:
                return string.Format("通过章节:{0}/{1}", UIGameScene.Instance.getChapterIndex(), NeedQuantity);
            case 3:
                return string.Format("死亡次数:{0}/{1}", PlayerPrefs.GetInt(Singleton<DataVar>.Instance.dieCount, 0), NeedQuantity);
            case 4:
                return string.Format("播放广告:{0}/{1}", PlayerPrefs.GetInt(Singleton<DataVar>.Instance.playVdoCount, 0), NeedQuantity);
            default:
                return string.Empty;
        }
    }
}


/// <summary>
/// 特效皮肤图鉴
/// </summary>
public class EffectCollection : CollectionItem
{
    public string Describe;
    /// <summary>
    /// Exhibition is stored as collectionPath. collection is null, getLevel is 0 and the audio path
    /// is empty.
    /// </summary>
    public EffectCollection(int collectionID, string collectionName, string Exhibition, string Describe) : base(collectionID, collectionName, Exhibition, null, 0, string.Empty)
    {
        this.Describe = Describe;
    }

    public static void UnLock(int collectionID)
    {
        // Writes 1 rather than adding to the count, then marks the effect new. SetNew does nothing
        // if the key already exists, so an effect already marked seen stays not new.
        PlayerPrefs.SetInt("SkipLock" + collectionID, 1);
        SetNew(collectionID.ToString(), true);

    }
    public bool isSkipLock()
    {
        int value = PlayerPrefs.GetInt("SkipLock" + collectionID, -1);
        if (LoadLevel.Instance.quanjisuo)
            return true;
        else
            return value > 0;
    }

    /// <summary>
    /// 第一次为新，后面设置为false就不是新的了
    /// </summary>
    /// <param name="key"></param>
    /// <param name="isNew"></param>
    public static void SetNew(string key, bool isNew)
    {
        bool hasKey = PlayerPrefs.HasKey("CollectionId" + key);
        if (!hasKey)
        {
            if (isNew)
            {
                PlayerPrefs.SetString("CollectionId" + key, isNew.ToString());
            }
        }
        else
        {
            if (!isNew)
            {
                PlayerPrefs.SetString("CollectionId" + key, isNew.ToString());
            }
        }
    }
    public static bool IsNew(int collectionid)
    {
        return PlayerPrefs.GetString("CollectionId" + collectionid, false.ToString()) == (true.ToString());
    }



    public bool IsNew()
    {
        return PlayerPrefs.GetString("CollectionId" + collectionID, false.ToString()) == (true.ToString());
    }

    public bool isUsing()
    {
        // A single saved slot holds the effect in use; -1 means none.
        return PlayerPrefs.GetInt("UseingEffectKey", -1) == collectionID;
    }

    public void setUsing(bool isUsing)
    {
        // Passing false writes -1 even when a different effect is the one in use.
        PlayerPrefs.SetInt("UseingEffectKey", isUsing ? collectionID : -1);
    }

    public static int UsingCollectionID()
    {
        return PlayerPrefs.GetInt("UseingEffectKey", -1);
    }
    
}
#endregion

/// <summary>
/// Runs the skin lucky draw. The winner is chosen at the start, and the highlight cycle that
/// follows is only visual. Calling EndLucky with a winner spends gold and notifies Lua.
/// </summary>
public class FishSkipLuckyDraw : SingletonMono<FishSkipLuckyDraw>, LuckyDraw
{
    /// <summary>
    /// Stops StartLucky from starting a second draw while one is playing.
    /// </summary>
    bool runing;
    ILuckObject luckObject;
    /// <summary>
    /// Delay between highlight steps. It starts at 0.6 seconds, drops 0.04 after each step, and the
    /// cycle ends once it is below 0.1.
    /// </summary>
    float coldDown = 0;
    List<ILuckObject> luckObjects = new List<ILuckObject>();
    List<ILuckObject> canLucky = new List<ILuckObject>();
    public void AddLuckyObjectData(ILuckObject luckObject)
    {
        // Contains keeps the same object from being added twice.
        if (!luckObjects.Contains(luckObject))
        {
            luckObjects.Add(luckObject);
        }
    }

    public void AfterAddLuckyObject()
    {
    }

    public void BeforAddeLuckyObject()
    {
        // Must be called before a new set of objects is added, because AddLuckyObjectData only
        // appends.
        luckObjects.Clear();
    }

    public ILuckObject EndLucky()
    {
        // Clears the running flag first, so a new draw can start even when there was no winner.
        runing = false;
        if (luckObject != null)
        {

            // Gold is spent and Lua is told only when there is a winner. With no winner, null is
            // returned and nothing else happens.
            goldManager.Instance.useGold(1000);
            LuaManager.Instance.CallFunction("SkinModule.EndLucky", luckObject!=null?(luckObject as SkipData).id:0);
            LuaManager.Instance.CallFunction("SkinModule.nor_imageClick", (luckObject as SkipData).id);
        }
        return luckObject;
    }

    /// <summary>
    /// Each entry is cast to SkipData while being filtered. When enableADS is false, entries marked
    /// videoAcquisition are left out even if they can be drawn.
    /// </summary>
    public ILuckObject GetRandomLuckyObject(bool enableADS = false)
    {
        canLucky.Clear();
        foreach (SkipData item in luckObjects)
        {
            if (enableADS)
            {
                if (item.canDraw())
                {
                    canLucky.Add(item);
                }
            }
            else
            {
                if (item.canDraw()&& !item.videoAcquisition)
                {
                    canLucky.Add(item);
                }
            }
        }
        if (canLucky.Count > 0)
        {
            // Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
            // Count - 1.
            int index = UnityEngine.Random.Range(0, canLucky.Count);
            return canLucky[index];
        }
        return null;
    }

    public void StartLucky(bool enableADS = false)
    {
        if (runing) return;
        // Picks the winner before any animation starts. playLucky only shows the choice and cannot
        // change it.
        luckObject = GetRandomLuckyObject(enableADS);
        coldDown = 0.6f;
        if (luckObject != null)
        {
            StartCoroutine(playLucky(false));
        }
        else
        {
            // With no drawable candidates, EndLucky returns at once without spending gold.
            EndLucky();
        }
    }
    IEnumerator playLucky(bool enableADS = false)
    {
        runing = true;
        int index = 0;
        int canLuckyCount = canLucky.Count;
        // With a single candidate, the result is set before the first yield, so the draw finishes
        // during the StartCoroutine call.
        if (canLuckyCount == 1)
        {
            setNotState();
            (luckObject as SkipData).changeState(EFishSkipState.lucky.ToString());
            EndLucky();
        }
        else
        {
            // Trace from 0.6: the delay is 0.12 after twelve decrements and 0.08 after thirteen.
            // So there are thirteen cycling highlights, then one final 0.08-second wait, about
            // 4.76 seconds in total, before the winner is shown.
            while (canLuckyCount > 0)
            {
                yield return new WaitForSeconds(coldDown);
                setNotState();
                if (coldDown < 0.1f)
                {
                    // The final highlight goes to the chosen luckObject, whatever index the
                    // cycling reached.
                    setNotState();
                    (luckObject as SkipData).changeState(EFishSkipState.lucky.ToString());
                    EndLucky();
                    yield break;
                }
                else
                {
                    coldDown -= 0.04f;
                }
                // Any exception while highlighting a step is ignored, and the cycle continues to
                // the next index.
                try
                {
                    // The modulo wraps the index around the candidates. For example, with 3
                    // candidates, steps 0 to 5 highlight 0, 1, 2, 0, 1, 2.
                    var v = canLucky[index % canLuckyCount];
                    var v1 = v as SkipData;
                    v1.changeState(EFishSkipState.lucky.ToString());
                }
                catch (Exception)
                {
                }
                index++;
            }
        }
    }
    private void setNotState()
    {
        // Resets every candidate to the not state, so only one entry looks highlighted at a time.
        if (canLucky.Count > 0)
        {
            foreach (SkipData item in canLucky)
            {
                item.changeState(EFishSkipState.not.ToString());
            }
        }
    }
    private void OnDisable()
    {
        // Stops a draw that is in progress and clears the running flag. EndLucky is not called, so
        // an interrupted draw spends no gold.
        StopAllCoroutines();
        runing = false;
    }
}
