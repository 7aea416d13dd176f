/*
 * Keeps level progress and drives level loading for one scene-wide instance. A static registry
 * maps level ids to prefab names and descriptions. Instance state tracks the current level index,
 * the highest unlocked index stored in PlayerPrefs, and the chapter being played. StartLevel,
 * nextStart, Previous, ReStart and Continue set currentIndex and isContinue, then start a
 * coroutine that waits for the loading UI and MapGeneration before asking it to build the level;
 * LoadPlayerOver then has Map spawn the player. Progress is written when "SaveLevelCache" is
 * published, and the prefab path caches loaded bundles by lowercased id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

///关卡信息
public class LoadLevel : SingletonMono<LoadLevel>
{
    #region 关卡信息

    /// <summary>
    /// Plain record of one registered level; the constructor copies its three arguments into the
    /// public fields.
    /// </summary>
    public class LevelInfo
    {
        public LevelInfo(int id, string prefabName, string des)
        {
            this.des = des;
            this.prefabName = prefabName;
            this.id = id;

        }
        public int id;
        public string prefabName;
        public string des;
    }


    /// <summary>
    /// Static, so entries are shared by every instance and outlive this component.
    /// </summary>
    static Dictionary<int, LoadLevel.LevelInfo> levelInfos = new Dictionary<int, LevelInfo>();
    public static void addLevels(int id, string prefabName, string des)
    {
        // Dictionary.Add throws ArgumentException on an id that is already registered, so each id
        // may be added only once.
        levelInfos.Add(id, new LevelInfo(id, prefabName, des));
    }

    /// <summary>
    /// Returns the description text, not the prefab name, or null when the id was never registered.
    /// </summary>
    public static string getLevelName(int id)
    {
        LevelInfo level;
        if (levelInfos.TryGetValue(id, out level))
        {
            return level.des;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Same lookup as getLevelName, but returns the prefab name; null for an unknown id.
    /// </summary>
    public static string getLevelPrefabName(int id)
    {
        LevelInfo level;
        if (levelInfos.TryGetValue(id, out level))
        {
            return level.prefabName;
        }
        else
        {
            return null;
        }
    }

    #endregion
    /// <summary>
    /// Set by IEGenerationMap when a listed level is entered through nextStart at the unlock index;
    /// each generation first resets it to false.
    /// </summary>
    public static bool map_buttonClick = false;

    /// <summary>
    /// When true, Awake wipes all PlayerPrefs, the default currentIndex becomes 46, and
    /// currentIndex is then forced to 44.
    /// </summary>
    public bool quanjisuo = false;
    public int currentIndex;
    /// <summary>
    /// Root of the level built through GetGameObject, onLoaderCompleteHandler or
    /// LoadPlayerOver(Transform); the test button destroys it before loading another.
    /// </summary>
    Transform game;

    /// <summary>
    /// Read by Map when placing the ball: true spawns at ReviveManager's revive position instead of
    /// the first revive point.
    /// </summary>
    public bool isContinue = false;
    protected override void Awake()
    {
        base.Awake();
        if (quanjisuo)
        {
            // Runs before any key is read, so the reads below see only their defaults.
            PlayerPrefs.DeleteAll();
        }
        this.gameObject.AddComponent<ReviveManager>();
        FishCollection.UnLock(1002, 27);
        // With no saved key this gives -1, or 46 when quanjisuo is set.
        currentIndex = PlayerPrefs.GetInt("currentIndex", quanjisuo == true ? 46 : -1);
        // Seeds the unlock key only on first launch; afterwards getUnlockLevelIndex no longer
        // falls back to currentIndex.
        if (!PlayerPrefs.HasKey("UnlockLevelIndex"))
        {
            PlayerPrefs.SetInt("UnlockLevelIndex", currentIndex);
        }
        UnlockLevelIndex = PlayerPrefs.GetInt("UnlockLevelIndex", currentIndex);


        // Applied after the unlock index is read, so the stored unlock value still comes from the
        // 46 default.
        if (quanjisuo)
        {
            currentIndex = 44;
        }
        // The handle is kept so OnDestroy can remove the subscription.
        SaveLevelCacheFun = cSPublicSubscribeSystem.Subscribe("SaveLevelCache", SaveLevelCache);
        // The UI loads asynchronously; maxIndex stays at 2 until onLoadUIGameScene runs
        // InitMaxIndex.
        LoadUIGameScene();
        // Test mode needs scene objects named "InputField_" and "Button_"; if Find returns null,
        // GetComponent throws.
        if (GameMain.instance.isTest)
        {
            InputField = GameObject.Find("InputField_").GetComponent<InputField>();
            Button = GameObject.Find("Button_").GetComponent<Button>();
            Button.onClick.AddListener(() =>
            {
                if (game)
                {
                    Destroy(game.gameObject);
                }
                // int.Parse throws FormatException on non-numeric text.
                currentIndex = int.Parse(InputField.text);
                // For example, text "3" gives "bg_3", which GetGameObject lowercases before the
                // cache lookup.
                string newresName = resName + currentIndex;
                isContinue = false;
                GetGameObject(newresName);
            });
        }
    }







    public void LoadUIGameScene()
    {
        // A missing resource only logs, so maxIndex keeps its default.
        ResourceInfo info = ResourceManager.getInfoById("uigamescene");
        if (info != null)
        {
            LoaderManager.instance().loadInfo(info, onLoadUIGameScene);
        }
        else
        {
            LogUtil.debug("加载UIGameScene失败");
        }
    }

    void onLoadUIGameScene(ResourceInfo info)
    {

        // Results that are not AssetBundleInfo are ignored.
        AssetBundleInfo asset = info as AssetBundleInfo;
        if (asset != null)
        {
            // The asset inside the bundle must carry the resource id as its name.
            var res = asset.assetBundle.LoadAsset<GameObject>(info.id);
            uIGameSceneGo = GameObject.Instantiate(res);
            uIGameSceneGo.transform.position = Vector3.zero;
            uIGameSceneGo.transform.localScale = Vector3.one;
            InitMaxIndex();
          
        }
    }






    void Update()
    {
        // Forces a win on the frame the A key goes down.
        if (Input.GetKeyDown(KeyCode.A))
        {
            SingletonMono<gameResult>.Instance.setGameState(EGameState.Win);
        }
    }

    void InitMaxIndex()
    {
        // nextStart, Previous, SaveLevelCache and isLastLevel all wrap or compare against this
        // count.
        maxIndex = SingletonMono<UIGameScene>.Instance.MaxLevel;
    }




    //内部测试使用
    GameObject uIGameSceneGo;
    public InputField InputField;
    public Button Button;
    public int maxIndex = 2;
    /// <summary>
    /// Prefix for test-mode level resource names.
    /// </summary>
    string resName = "bg_";

    // Use this for initialization
    void Start()
    {
    }

    protected override void OnDestroy()
    {
        // Unsubscribes before base teardown so the message system no longer calls into this
        // object.
        cSPublicSubscribeSystem.RemoveLitener(SaveLevelCacheFun);
        base.OnDestroy();
    }

    /// <summary>
    /// Cached copy of the "UnlockLevelIndex" pref; SaveLevelCache updates both together.
    /// </summary>
    public int UnlockLevelIndex;
    //开始游戏
    public void StartLevel(int index)
    {
        currentIndex = index;
        isContinue = false;
        GenerationMap(currentIndex);
    }
    //下一关
    public void nextStart()
    {
        currentIndex++;
        // Wraps past the end: with maxIndex 50, index 49 becomes 50 and then 0.
        currentIndex = currentIndex % maxIndex;
        string newresName = resName + Convert.ToString(currentIndex);
        isContinue = false;
        // The only caller that passes true, which lets IEGenerationMap send listed levels to the
        // map screen.
        GenerationMap(currentIndex, true);
    }

    //上一关
    public void Previous()
    {
        currentIndex--;
        // Clamps rather than wraps, so Previous from 0 reloads level 0.
        if (currentIndex < 0)
        {
            currentIndex = 0;
        }
        currentIndex = currentIndex % maxIndex;
        string newresName = resName + Convert.ToString(currentIndex);
        isContinue = false;
        GenerationMap(currentIndex);
    }

    public void ReStart()
    {
        string newresName = resName + Convert.ToString(currentIndex);
        isContinue = false;
        GenerationMap(currentIndex);
        // Analytics event tagged with the zero-based index, for example "level:5".
        HippoManager.sendEvent("ReStartLevel", "level:" + currentIndex, "ReStartLevel");
    }

    public void Continue()
    {
        string newresName = resName + Convert.ToString(currentIndex);
        // Set before generation so Map, when it later spawns the ball, uses the revive position.
        isContinue = true;
        GenerationMap(currentIndex);
        HippoManager.sendEvent("ResurrectionCoin", "level:" + currentIndex, "ResurrectionCoin");
    }


    //实例游戏物体
    public void GetGameObject(string name)
    {
        GameObject obj = null;
        // Cache keys are lowercase. A miss falls through to an async bundle load that also ends in
        // LoadPlayerOver.
        string getName = name.ToLower();
        if (LevelDic.TryGetValue(getName, out obj))
        {
            game = Instantiate(obj).transform;

            game.transform.position = Vector3.zero;
            game.transform.localScale = Vector3.one;
            LoadPlayerOver();
        }
        else
        {
            AssetBundleLoad(name);
        }
    }

    void GenerationMap(int levelIndex, bool isNextBtnEnter = false)
    {
        // A coroutine lets generation wait across frames for the loading UI and MapGeneration.
        StartCoroutine(IEGenerationMap(levelIndex, isNextBtnEnter));
    }

    public int curChapterIndex = 0;
    /// <summary>
    /// Assigned only on the map-screen path, so it stays -1 until then.
    /// </summary>
    public int chapterIndex = -1;
    IEnumerator IEGenerationMap(int levelIndex, bool isNextBtnEnter = false)
    {
        // Waits until the loading module instance is gone or destroyed.
        while (UILoadingModule.instance)
        {
            yield return null;
        }
        map_buttonClick = false;
        // getChapterIndex takes a one-based level number, hence the +1; nextindex is the chapter
        // of the following level.
        curChapterIndex = SingletonMono<UIGameScene>.Instance.getChapterIndex(levelIndex + 1);
        int nextindex = SingletonMono<UIGameScene>.Instance.getChapterIndex(levelIndex + 2);
        bool played = !CourseCollectionItem.IsUnlockLevelPlayed(curChapterIndex);
        bool isNewPlayer = levelIndex > 1;
        // True only when levelIndex equals the saved unlock index and the call came from
        // nextStart.
        bool isSame = getUnlockLevelIndex() == levelIndex ? isNextBtnEnter : false;
        // Only indices 1, 16, 31 and 46 can qualify. For example, nextStart from 15 with a saved
        // unlock index of 16 routes to the map screen instead of building level 16.
        map_buttonClick = (isSame && levelIndex == 1)
                         || (isSame && levelIndex == 16)
                         || (isSame && levelIndex == 31)
                         || (isSame && levelIndex == 46);

        if (map_buttonClick)
        {
            chapterIndex = curChapterIndex;
            // This path hands control to a Lua function; no map is built and the music is left
            // unchanged.
            LuaManager.Instance.CallFunction("SystemSetUIModule.map_buttonClick");
        }
        else
        {


            // Waits first for the MapGeneration singleton to exist, then for its loadFinish flag.
            while (!SingletonMono<MapGeneration>.Instance)
            {
                yield return null;
            }
            while (!SingletonMono<MapGeneration>.Instance.loadFinish)
            {
                yield return null;
            }

            // LoadPlayerOver is the completion callback, so the player spawns only after the level
            // is built.
            SingletonMono<MapGeneration>.Instance.loadlevels(levelIndex, LoadPlayerOver);
            // If the next chapter is -1 or equals this one, "bgm" plus the chapter number plays; a
            // chapter change ahead plays "boss_clip", for example chapter 2 with a next chapter of
            // 3.
            if (nextindex == -1)
            {
                SoundManager.Instance.PlayMusic("bgm" + curChapterIndex);
            }
            else
            {
                if (curChapterIndex == nextindex)
                {
                    SoundManager.Instance.PlayMusic("bgm" + curChapterIndex);
                }
                else
                {
                    SoundManager.Instance.PlayMusic("boss_clip");
                }
            }
        }
    }

    public void AssetBundleLoad(string name)
    {
        // Lowercased to match the keys onLoaderCompleteHandler stores from info.id.
        string assetName = name.ToLower();
        ResourceInfo info = ResourceManager.getInfoById(assetName);
        if (info != null)
        {
            LoaderManager.instance().loadInfo(info, onLoaderCompleteHandler);
        }
        else
        {
            LogUtil.debug("预加载" + name + "资源为空!!");
        }



    }

    public bool isGameObject(string name)
    {
        GameObject obj = null;
        string getName = name.ToLower();
        if (LevelDic.TryGetValue(getName, out obj))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Loaded level prefabs keyed by lowercased resource id; only onLoaderCompleteHandler adds
    /// entries.
    /// </summary>
    Dictionary<string, GameObject> LevelDic = new Dictionary<string, GameObject>();
    internal int oldChapterIndex = -1;

    public void onLoaderCompleteHandler(ResourceInfo info)
    {
        AssetBundleInfo asset = (info) as AssetBundleInfo;
        if (asset != null)
        {
            var res = asset.assetBundle.LoadAsset<GameObject>(info.id);
            // Prevents a duplicate Add, which would throw; if the id is already cached, nothing is
            // instantiated here.
            if (!isGameObject(info.id))
            {
                LevelDic.Add(info.id, res);
                game = GameObject.Instantiate(res).transform;
                game.transform.position = Vector3.zero;
                game.transform.localScale = Vector3.one;
                LoadPlayerOver();
            }

        }

    }

    //保存缓存
    object SaveLevelCacheFun;
    public void SaveLevelCache()
    {
        // Stores the one-based next level: finishing index 9 gives 10.
        int tempLevel = currentIndex + 1;
        int unLock = getUnlockLevelIndex();
        Debug.LogError(tempLevel + "当前最高解锁关卡:" + unLock);

        // The unlock index only grows; replaying an earlier level leaves it unchanged.
        if (tempLevel > unLock)
        {
            PlayerPrefs.SetInt("UnlockLevelIndex", tempLevel);
            UnlockLevelIndex = tempLevel;

            // Checked with the zero-based currentIndex; on true a message shows and a Lua
            // animation named after curChapterIndex plays.
            bool isTeq = SingletonMono<UIGameScene>.Instance.isUnLockChapter(currentIndex);
            if (isTeq)
            {
                GameController.msg.showMsg("解锁了");
                LuaManager.Instance.CallFunction("ChapterAnimationModule.PlayAnimationForName", "BootAnimationEnd" + curChapterIndex);
            }
        }
        // The resume point wraps: with maxIndex 50, finishing index 49 saves 0.
        PlayerPrefs.SetInt("currentIndex", tempLevel % maxIndex);
    }

    /// <summary>
    /// 获得保存解锁关卡
    /// </summary>
    /// <returns></returns>
    public int getUnlockLevelIndex()
    {
        // Falls back to currentIndex only if the key was never written.
        int saveUnLockLevel = PlayerPrefs.GetInt("UnlockLevelIndex", currentIndex);

        return saveUnLockLevel;

    }

    /// <summary>
    /// 判断当前是否为最后一关
    /// </summary>
    /// <returns></returns>
    public bool isLastLevel()
    {
        // Zero-based: with maxIndex 50, only index 49 counts as last.
        return maxIndex - 1 == currentIndex;
    }

    //加载玩家
    public void LoadPlayerOver()
    {
        // Starts Map's spawn coroutine with the saved skin key, defaulting to "1001".
        StartCoroutine(SingletonMono<Map>.Instance.StartInit(PlayerPrefs.GetString("UseingSkipKey", "1001")));

    }
    //加载玩家
    public void LoadPlayerOver(Transform tran)
    {
        // Records the built level root before spawning the player.
        game = tran;
        StartCoroutine(SingletonMono<Map>.Instance.StartInit(PlayerPrefs.GetString("UseingSkipKey", "1001")));
    }


    public void CloseGame()
    {
        // Destroying the Map object also removes the ball parented under it.
        if (SingletonMono<Map>.Instance)
        {
            Destroy(SingletonMono<Map>.Instance.gameObject);
        }
    }
    /// <summary>
    /// Compares numeric strings by value, so "10" sorts after "9"; int.Parse throws on non-numeric
    /// strings.
    /// </summary>
    public class tete : IComparer<string>//实现IComparer的泛型接口中的Compare方法
    {
        public int Compare(string x, string y)
        {
            int a = int.Parse(x);
            int b = int.Parse(y);
            if (a < b) return -1;
            else if (a == b) return 0;
            return 1;
        }
    }

}
