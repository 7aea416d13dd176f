/*
 * Loads level data and prefabs from asset bundles, builds the current level's map object, and
 * tracks the bosses in it. A level is built in one of two ways: buildLevel2 instantiates a whole
 * level prefab, and buildLevel instantiates the objects of each parsed sign config from the named
 * templates in gos. After instantiating, buildLevel configures the movement, trigger, revive,
 * layout, shell and rope components on each object. Bosses register through addBosses into a list
 * that is cleared on every build. setBossHp snapshots their hp so a continued level can restore
 * it. The remaining methods look up sprites by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SuperSpine;
using Spine.Unity;
using System;
using System.Linq;
using Spine.Unity.Modules;
using DG.Tweening;

/// <summary>
/// 地图生成器
/// </summary>
public class MapGeneration :SingletonMono<MapGeneration>
{
    /// <summary>
    /// Element 0 is read as a JSON LevelNames list of level file ids, and element 1 as a JSON
    /// PrefabName list of prefab names.
    /// </summary>
    public TextAsset[] texts;

    /// <summary>
    /// Level layout files; InitLevelTexts stores each one at the index of its name in the list, and
    /// GetTextAsset searches them by asset name.
    /// </summary>
    public TextAsset[] Levelexts;


    public Sprite[] dieSprites;

    /// <summary>
    /// Prefab templates searched by name in find, both for layout objects and for Revive points
    /// created on demand.
    /// </summary>
    public GameObject[] gos;

    /// <summary>
    /// Root object of the current level; each build destroys the previous one before creating a new
    /// one.
    /// </summary>
    private GameObject mapGo;

    private int index = 0;

    public bool loadFinish;

    /// <summary>
    /// Cleared on each build; isDie and getBoss treat entry 0 as the main boss.
    /// </summary>
    private List<IBoss> bosses = new List<IBoss>();

    public Sprite[] fishSprites;

    public Sprite[] specialEffectSprites;

    public Sprite[] diarysSprite;

    /// <summary>
    /// Holds the configs of only the most recently parsed level file, keyed by levelID.
    /// </summary>
    Dictionary<int, mapConfig> levelInfos = new Dictionary<int, mapConfig>();

    /// <summary>
    /// Number of levels per level file; it is a float so the division in GetTextAsset is not
    /// integer division.
    /// </summary>
    float fileLevelCount = 20;

    /// <summary>
    /// hp snapshots keyed by boss.ToString(); setBossHp fills them and addBosses reads them when
    /// continuing a level.
    /// </summary>
    List<bossCache> bossCaches = new List<bossCache>();

    IEnumerator Start()
    {
        yield return null;

        loadFinish = true;
    }

    /// <summary>
    /// Loads callbacks may finish in any order, so each result goes to the slot of its name, and
    /// levelCount counts finished entries. An id with no ResourceInfo counts as finished but leaves
    /// its slot null. The loop then waits frame by frame until every entry is counted.
    /// </summary>
    IEnumerator InitLevelTexts()
    {
        LevelNames ln = JsonUtility.FromJson<LevelNames>(texts[0].text);
        levelCount = 0;
        Levelexts = new TextAsset[ln.names.Count];
        foreach (string name in ln.names)
        {
            string path = name;

            ResourceInfo resInfo = ResourceManager.getInfoById(path);
            if (resInfo != null)
            {
                LoaderManager.instance().loadInfo(resInfo, (ResourceInfo ab) =>
                {
                    AssetBundleInfo abInfo = ab as AssetBundleInfo;
                    TextAsset ta = abInfo.assetBundle.LoadAsset<TextAsset>(path);
                    // IndexOf returns the first match, so a duplicated name writes the same slot
                    // twice and leaves the later slot null.
                    Levelexts[ln.names.IndexOf(name)] = ta;
                    levelCount++;
                });
            }
            else
            {
                levelCount++;
            }
        }
        while (levelCount != Levelexts.Length)
        {
            yield return null;
        }
        loadFinish = true;


    }
    /// <summary>
    /// Names are lower-cased before lookup, and one frame passes per name. gos is filled in
    /// callback completion order through goCount, not in name order, so entries must be located by
    /// name with find.
    /// </summary>
    IEnumerator InitGos()
    {
        PrefabName ln = JsonUtility.FromJson<PrefabName>(texts[1].text);
        gos = new GameObject[ln.names.Count];
        goCount = 0;

        for (int i = 0; i < ln.names.Count; i++)
        {
            string name = ln.names[i];
            yield return null;
            string path = name.ToLower();
            ResourceInfo resInfo = ResourceManager.getInfoById(path);
            if (resInfo != null)
            {
                LoaderManager.instance().loadInfo(resInfo, (ResourceInfo ab) =>
                {
                    AssetBundleInfo abInfo = ab as AssetBundleInfo;
                    GameObject gameObject = abInfo.assetBundle.LoadAsset<GameObject>(path);
                    gos[goCount++] = gameObject;
                });
            }
        }

        while (gos.Length != ln.names.Count)
        {
            yield return null;
        }

    }

    /// <summary>
    /// Indices above LoadLevel.Instance.maxIndex do nothing; the build itself runs as a coroutine.
    /// </summary>
    public void loadlevels(int levelIndex, MyAction<Transform> callBack)
    {
        if (levelIndex <= LoadLevel.Instance.maxIndex)
        {
            StartCoroutine(buildLevel2(levelIndex));
        }
    }

    /// <summary>
    /// Stores the highest chapter index reached under ChapterAnimation and flags the unlocked
    /// level's course item as new the first time a higher chapter is seen. For example, with 2
    /// stored and current chapter 3, it stores 3 and flags the item; a later call in chapter 3 does
    /// nothing.
    /// </summary>
    public void PlayAnimation()
    {
        int lastIndex = PlayerPrefs.GetInt("ChapterAnimation", -1);
        int unlockLevelIndex = PlayerPrefs.GetInt("UnlockLevelIndex", 0);
        int curChapterIndex = UIGameScene.Instance.getChapterIndex();
        if (lastIndex < curChapterIndex)
        {
            PlayerPrefs.SetInt("ChapterAnimation", curChapterIndex);
            CourseCollectionItem.SetNew(LoadLevel.Instance.UnlockLevelIndex.ToString(), true);
        }
    }

    public IEnumerator buildLevel2(int levelid)
    {
        // Unity destroys objects at the end of the frame, so the old map still tests true until a
        // frame has passed; the loop waits for that.
        while (mapGo)
        {
            Destroy(mapGo);
            yield return null;
        }
        yield return new WaitForSeconds(0.1F);
        LuaManager.Instance.CallFunction("GameUIModule.open");
        // Cleared before the new map exists, so bosses in it register into an empty list.
        bosses.Clear();
        ResourceInfo resInfo = ResourceManager.getInfoById(LoadLevel.getLevelPrefabName(levelid));
        
        if (resInfo != null)
        {
            Action<ResourceInfo> callBack = (ResourceInfo info) =>
            {
                AssetBundleInfo abino = info as AssetBundleInfo;
                if (abino != null)
                {
                    // The asset inside the bundle is loaded under the same name as the resource
                    // id.
                    GameObject gameObject = abino.assetBundle.LoadAsset<GameObject>(info.id);
                    mapGo = GameObject.Instantiate(gameObject);
                    // Placed at the origin with unit scale, so the level prefab's own coordinates
                    // apply unchanged.
                    mapGo.transform.position = Vector3.zero;
                    mapGo.transform.localScale = Vector3.one;
                    // Analytics and LoadLevel are notified only after the map is instantiated; a
                    // null or non-bundle info skips both.
                    HippoManager.sendEvent("EnterLevel", "level:" + levelid, "EnterLevel");
                    LoadLevel.Instance.LoadPlayerOver();
                }
            };
            LoaderManager.instance().loadInfo(resInfo, callBack);
        }
        else
        {
            LogUtil.debug("加载关卡失败" );
        }
    }

    /// <summary>
    /// First pass instantiates and activates every object and records its config; second pass
    /// configures components, so all objects of the level exist before any config is applied. An id
    /// missing from gos makes find return null, and Instantiate then throws. The exception is
    /// written to the console and rethrown, which ends the coroutine. The callback gets the map
    /// root one frame after configuration.
    /// </summary>
    IEnumerator buildLevel(mapConfig mapConfig, MyAction<Transform> callBack)
    {
        if (mapGo)
        {
            Destroy(mapGo);
        }
        LuaManager.Instance.CallFunction("GameUIModule.open");
        mapGo = new GameObject("bg_" + mapConfig.levelID);
        bosses.Clear();
        GetOrAddComponent<Map>(mapGo);
        Dictionary<GameObject, signConfig> tempDic = new Dictionary<GameObject, signConfig>();
        LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon3");
        foreach (string configStr in mapConfig.signConfigs)
        {
            signConfig signConfig = JsonUtility.FromJson<signConfig>(configStr);
            try
            {
                GameObject go =
                    Instantiate(find(signConfig.id), signConfig.posi, Quaternion.Euler(signConfig.rota), mapGo.transform);
                // Keyed by the new instance, so each object is configured exactly once in the
                // second pass.
                tempDic.Add(go, signConfig);
                go.transform.localScale = signConfig.scal;

                go.SetActive(true);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }

        }

        foreach (KeyValuePair<GameObject, signConfig> keyValuePair in tempDic)
        {
            GameObject go = keyValuePair.Key;
            signConfig signConfig = keyValuePair.Value;
            initScriptData(go, signConfig);
            DeserializationImoveRight(go, signConfig);
            DeserializationImoveUp(go, signConfig);
            DeserializationTriggerMoveUp(go, signConfig);
            DeserializationTriggerMoveRight(go, signConfig);
            DeserializationRevive(go, signConfig);
            DeserializationLayout(go, signConfig);
            DerseializationShell(go, signConfig);
            DeserializationRopeSlefMovementControl(go, signConfig);
        }

        yield return null;

        if (callBack != null)
        {
            callBack(mapGo.transform);
        }


    }

    /// <summary>
    /// Returns false as soon as any boss blocks jumping, and true when the list is empty.
    /// </summary>
    public bool canMove()
    {
        foreach (var boss in bosses)
        {
            if (!boss.isFishCanJump())
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 查找关卡配置
    /// </summary>
    mapConfig findLevelInfo(int levelIndex)
    {
        // On a miss the whole cache is replaced by the file holding that level, one JSON mapConfig
        // per non-empty line. A repeated levelID in a file makes Add throw. If the file lacks the
        // level, null is returned.
        if (!levelInfos.ContainsKey(levelIndex))
        {
            //清空关卡的数据
            levelInfos.Clear();
            TextAsset textAsset = GetTextAsset(levelIndex);
            string[] configStrs = textAsset.text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string configStr in configStrs)
            {
                mapConfig mc = JsonUtility.FromJson<mapConfig>(configStr);
                levelInfos.Add(mc.levelID, mc);
            }
        }

        if (levelInfos.ContainsKey(levelIndex))
        {
            return levelInfos[levelIndex];
        }

        return null;
    }


    /// <summary>
    /// Single-pass variant that builds one object per frame. It applies no Revive or rope configs
    /// and adds no Map component.
    /// </summary>
    IEnumerator buildLevel(mapConfig mapConfig)
    {
        if (mapGo)
        {
            Destroy(mapGo);
        }

        mapGo = new GameObject("bg_" + mapConfig.levelID);
        foreach (string configStr in mapConfig.signConfigs)
        {
            signConfig signConfig = JsonUtility.FromJson<signConfig>(configStr);
            GameObject go =
                Instantiate(find(signConfig.id), signConfig.posi, Quaternion.Euler(signConfig.rota), mapGo.transform);
            go.transform.localScale = signConfig.scal;

            initScriptData(go, signConfig);
            DeserializationImoveRight(go, signConfig);
            DeserializationImoveUp(go, signConfig);
            DeserializationTriggerMoveUp(go, signConfig);
            DeserializationTriggerMoveRight(go, signConfig);
            DeserializationLayout(go, signConfig);
            DerseializationShell(go, signConfig);
            yield return null;
        }
    }
    TextAsset GetTextAsset(int levelIndex)
    {

        // Example with 20 levels per file: index 0 gives ceil(0.05)=1, "level1"; index 19 gives
        // ceil(1.0)=1; index 20 gives ceil(1.05)=2, "level2".
        string levelName = "level" + Mathf.CeilToInt((levelIndex + 1) / fileLevelCount);
        foreach (TextAsset textAsset in Levelexts)
        {
            if (textAsset.name == levelName)
            {
                return textAsset;
            }
        }

        // Thrown when no loaded file has the computed name.
        throw new Exception("找不到文件");

    }




    /// <summary>
    /// Linear search by exact name; the first match wins and null means not found.
    /// </summary>
    public GameObject find(string goName)
    {
        foreach (var go in gos)
        {
            if (go.name == goName)
            {
                return go;
            }
        }

        return null;
    }
    private void initScriptData(GameObject go, signConfig signConfig)
    {
        Revive revive = go.GetComponent<Revive>();

        // Renaming to the config id drops the "(Clone)" suffix Unity adds, so the instance carries
        // its template's name.
        go.name = signConfig.id;
        go.SetActive(true);
        if (revive)
        {
            // Only the Revive on the root object gets this flag here; child Revive points are
            // handled by DeserializationRevive.
            revive.isEnable = signConfig.Revive_IsEnable;
        }
    }
    /// <summary>
    /// Each config names a child by path under go; the component is reused if present, otherwise
    /// added, and then fed the config. A null array means nothing to apply.
    /// </summary>
    public void DeserializationImoveRight(GameObject go, signConfig signConfig)
    {
        ImoveRightConfig[] imoveRightConfigs = signConfig.imoveRights;
        if (imoveRightConfigs != null)
        {
            foreach (ImoveRightConfig imoveRightConfig in imoveRightConfigs)
            {
                GameObject t = go;

                GameObject s = DisplayUtil.FindChild(t, imoveRightConfig.path);
                ImoveRight script = GetOrAddComponent<ImoveRight>(s);
                script.DeSerialization(imoveRightConfig);
            }
        }
    }
    /// <summary>
    /// Same scheme as DeserializationImoveRight, for ImoveUp.
    /// </summary>
    public void DeserializationImoveUp(GameObject go, signConfig signConfig)
    {
        ImoveUpConfig[] imoveUpConfigs = signConfig.imoveUps;
        if (imoveUpConfigs != null)
        {
            foreach (ImoveUpConfig imoveUpConfig in imoveUpConfigs)
            {
                GameObject t = go;

                GameObject s = DisplayUtil.FindChild(t, imoveUpConfig.path);
                ImoveUp script = GetOrAddComponent<ImoveUp>(s);
                script.DeSerialization(imoveUpConfig);
            }
        }
    }
    /// <summary>
    /// Same scheme, adding or reusing TriggerMoveUp on the child at each config path.
    /// </summary>
    public void DeserializationTriggerMoveUp(GameObject go, signConfig signConfig)
    {
        TriggerMoveUpConfig[] triggerMoveUpConfigs = signConfig.triggerMoveUps;
        if (triggerMoveUpConfigs != null)
        {
            foreach (TriggerMoveUpConfig triggerMoveUpConfig in triggerMoveUpConfigs)
            {
                GameObject s = DisplayUtil.FindChild(go, triggerMoveUpConfig.path);
                TriggerMoveUp script = GetOrAddComponent<TriggerMoveUp>(s);
                script.DeSerialization(triggerMoveUpConfig);
            }
        }
    }
    /// <summary>
    /// Same scheme, adding or reusing TriggerMoveRight on the child at each config path.
    /// </summary>
    public void DeserializationTriggerMoveRight(GameObject go, signConfig signConfig)
    {
        TriggerMoveRightConfig[] triggerMoveRightConfigs = signConfig.triggerMoveRights;
        if (triggerMoveRightConfigs != null)
        {
            foreach (TriggerMoveRightConfig triggerMoveRightConfig in triggerMoveRightConfigs)
            {
                GameObject s = DisplayUtil.FindChild(go, triggerMoveRightConfig.path);
                TriggerMoveRight script = GetOrAddComponent<TriggerMoveRight>(s);
                script.DeSerialization(triggerMoveRightConfig);
            }
        }
    }
    /// <summary>
    /// If the path exists, the existing child gets a Revive component and its config. Otherwise the
    /// last path segment is taken as the name and the rest, trailing slash included, as the parent
    /// path. A template is then instantiated under that parent. For example, "a/b/resetPos2" gives
    /// name "resetPos2", parent "a/b/" and template "resetPos".
    /// </summary>
    public void DeserializationRevive(GameObject go, signConfig signConfig)
    {
        ReviveConfig[] reviveConfigs = signConfig.revives;
        if (reviveConfigs != null)
        {
            foreach (ReviveConfig reviveConfig in reviveConfigs)
            {
                Transform t = go.transform.Find(reviveConfig.path);
                if (t)
                {
                    Revive script = GetOrAddComponent<Revive>(t.gameObject);
                    script.DeSerialization(reviveConfig);
                }
                else
                {
                    string [] s = reviveConfig.path.Split('/');
                    string name = s[s.Length - 1];
                    string parentPath = reviveConfig.path.Substring(0, reviveConfig.path.Length - name.Length);
                    GameObject parent = DisplayUtil.FindChild(go,parentPath);
                    Revive script = GetOrAddComponent<Revive>(GameObject.Instantiate(find(!name.Contains("resetPos")? name : "resetPos"), parent.transform));
                    script.DeSerialization(reviveConfig);
                    script.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// Looks the child up with GetChild, then retries with the extra true argument. An exception
    /// from a missing child or layout component is logged with the object and layout names, and the
    /// loop continues with the next layout.
    /// </summary>
    public void DeserializationLayout(GameObject go, signConfig signConfig)
    {
        layoutConfig[] layoutConfigs = signConfig.layouts;
        if (layoutConfigs != null)
        {
            foreach (layoutConfig layoutConfig in layoutConfigs)
            {
                if (!string.IsNullOrEmpty(layoutConfig.name))
                {
                    GameObject layout = DisplayUtil.GetChild(go, layoutConfig.name);
                    if (!layout)
                    {
                        layout = DisplayUtil.GetChild(go, layoutConfig.name , true);
                    }
                    try
                    {
                        layout currentLayout = layout.GetComponent<layout>();
                        currentLayout.DeSerialization(layoutConfig);
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(go.name + "   DeserializationLayout    " + layoutConfig.name);
                    }

                }
            }
        }
    }
    /// <summary>
    /// Every config goes to the child "Segment_0", so with several configs they configure the same
    /// component in turn.
    /// </summary>
    public void DeserializationRopeSlefMovementControl(GameObject go, signConfig signConfig)
    {
        ropeSelfMovementControlConfig[] ropeSelfMovementControlConfig = signConfig.ropeSlefMovements;
        if (ropeSelfMovementControlConfig != null)
        {
            foreach (var movement in ropeSelfMovementControlConfig)
            {
                GameObject layout = DisplayUtil.FindChild(go, "Segment_0");
                RopeSlefMovementControl rsf = GetOrAddComponent<RopeSlefMovementControl>(layout);
                rsf.DeSerialization(movement);
            }
        }
    }
    /// <summary>
    /// Each shell config is applied to the child with its name, adding a shell component when none
    /// exists.
    /// </summary>
    public void DerseializationShell(GameObject go, signConfig signConfig)
    {
        shellConfig[] shellConfig = signConfig.shells;
        if (shellConfig != null)
        {
            foreach (var shellConfig1 in shellConfig)
            {
                GameObject layout = DisplayUtil.GetChild(go, shellConfig1.name,true);
                shell shell = GetOrAddComponent<shell>(layout);
                shell.DeSerialization(shellConfig1);
            }
        }
    }

    /// <summary>
    /// Uses Unity's null test on the component, so one that has been destroyed also counts as
    /// missing.
    /// </summary>
    private T GetOrAddComponent<T>(GameObject go) where T : Component
    {
        T t = go.GetComponent<T>();
        if (!t)
        {
            t = go.AddComponent<T>();
        }
        return t;
    }

    /// <summary>
    /// Replaces the previous snapshot with one entry per non-null boss.
    /// </summary>
    public void setBossHp()
    {
        bossCaches.Clear();
        if (bosses.Count > 0)
        {
            foreach (var boss in bosses)
            {
                if (boss != null)
                {
                    bossCaches.Add(new bossCache() { hp = boss.Hp, name = boss.ToString() });
                }
            }
        }
    }

    /// <summary>
    /// Ignores null and already listed bosses. When continuing, the first cached entry whose name
    /// equals boss.ToString() supplies the hp.
    /// </summary>
    public void addBosses(IBoss boss)
    {
        if (boss != null && !bosses.Contains(boss))
        {
            if (LoadLevel.Instance.isContinue)
            {
                foreach (var hp in bossCaches)
                {
                    if (hp.name == boss.ToString())
                    {
                        boss.Hp = hp.hp;
                        break;
                    }
                }
            }

            bosses.Add(boss);
        }
    }

    /// <summary>
    /// Returns the live list, so callers see later registrations and clears.
    /// </summary>
    public List<IBoss> GetBosses()
    {
        return bosses;
    }

    /// <summary>
    /// Calls hit on the first boss, which has side effects; when hit reports the killing blow, the
    /// game state becomes Win.
    /// </summary>
    public bool isDie()
    {
        List<IBoss> bosses = MapGeneration.Instance.GetBosses();
        if (bosses.Count > 0)
        {
            if (bosses[0].hit())
            {
                gameResult.Instance.setGameState(EGameState.Win);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns the first registered boss, or null when none is registered.
    /// </summary>
    public IBoss getBoss()
    {
        List<IBoss> bosses = MapGeneration.Instance.GetBosses();
        IBoss boss = null;
        if (bosses.Count > 0)
        {
            boss = bosses[0];
        }

        return boss;
    }

    /// <summary>
    /// Maps progress to a suffix: below 20 gives 1, below 40 gives 2, below 60 gives 3, below 80
    /// gives 4, and up to 100 gives 5. For example, chapter 2 at progress 45 gives "die2-3". Above
    /// 100 no suffix is appended. A matching sprite also unlocks its album entry.
    /// </summary>
    public Sprite getDieSprite()
    {
        string name = "die" + LoadLevel.Instance.curChapterIndex + "-";
        float progress = gameResult.Instance.Progress;
        if (progress < 20)
        {
            name += 1;
        }
        else if (progress < 40)
        {
            name += 2;
        }
        else if (progress < 60)
        {
            name += 3;
        }
        else if (progress < 80)
        {
            name += 4;
        }
        else if (progress <= 100)
        {
            name += 5;
        }
        foreach (var sprite in dieSprites)
        {
            if (sprite.name == name)
            {
                AlbumCollectionItem.SetCourseLock(name);
                return sprite;
            }
        }
        return null;
    }

    /// <summary>
    /// Exact-name lookup; returns null if no sprite matches.
    /// </summary>
    public Sprite getDieSprite(string dieName)
    {
        foreach (var sprite in dieSprites)
        {
            if (sprite.name == dieName)
            {
                return sprite;
            }
        }
        return null;
    }

    /// <summary>
    /// Exact-name lookup in fishSprites; null when absent.
    /// </summary>
    public Sprite getFishSprite(string fishName)
    {
        foreach (var sprite in fishSprites)
        {
            if (sprite.name == fishName)
            {
                return sprite;
            }
        }
        return null;
    }

    /// <summary>
    /// Exact-name lookup in specialEffectSprites; null when absent.
    /// </summary>
    public Sprite getSpecialEffectSprites(string name)
    {

        foreach (var sprite in specialEffectSprites)
        {
            if (sprite.name == name)
            {
                return sprite;
            }
        }
        return null;
    }

    /// <summary>
    /// Exact-name lookup in diarysSprite; null when absent.
    /// </summary>
    public Sprite getDiarysSprite(string name)
    {
        foreach (var sprite in diarysSprite)
        {
            if (sprite.name == name)
            {
                return sprite;
            }
        }
        return null;

    }

    /// <summary>
    /// Completion counters written from load callbacks and read by the waiting loops in
    /// InitLevelTexts and InitGos.
    /// </summary>
    int levelCount = 0;
    int goCount = 0;
}

/// <summary>
/// One level's layout: each sign is stored as a JSON string, which buildLevel parses with
/// JsonUtility into a signConfig.
/// </summary>
public class mapConfig
{
    public List<string> signConfigs;
    public int levelID;

    public mapConfig(int levelID, params sign[] signs)
    {
        signConfigs = new List<string>();
        this.levelID = levelID;
        foreach (sign sign in signs)
        {
            signConfigs.Add(sign.serializeSignConfig());
        }
    }
}
/// <summary>
/// 数组包装类
/// </summary>
public class LevelNames
{
    public List<string> names;

    public LevelNames()
    {
        names = new List<string>();
    }
    /// <summary>
    /// Appends a name only if it is not already listed, so the list keeps insertion order without
    /// duplicates.
    /// </summary>
    public void add(string name)
    {
        if (!names.Contains(name))
        {
            names.Add(name);
        }

    }

}

/// <summary>
/// 数组包装类
/// </summary>
public class PrefabName
{
    public List<string> names;

    public PrefabName()
    {
        names = new List<string>();
    }
    /// <summary>
    /// Same duplicate check as LevelNames.add.
    /// </summary>
    public void add(string name)
    {
        if (!names.Contains(name))
        {
            names.Add(name);
        }

    }

}

/// <summary>
/// One hp snapshot, matched to a boss by its ToString() text.
/// </summary>
public class bossCache
{
    public string name;
    public int hp;
}
