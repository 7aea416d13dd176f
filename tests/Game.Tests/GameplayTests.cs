/*
 * Plays level 1 end to end in the simulated engine. Play copies the Resources tree into a data
 * folder, adds a chapter table, packs the scene, level and player JSON prefabs into zip bundles
 * that Serve registers with ResourceManager, defines Lua modules that append each call to the
 * global told, and then starts level 1 through LoadLevel and waits for the fish. The tests drive
 * the fish with taps and with collision and trigger messages sent directly, and check game state,
 * saved progress, the revive point, the star and coin pickups, the wallet and the toasts on locked
 * items, along with what Lua was told.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // The play: the scene's managers, the "uigamescene", level and player bundles as prefabs would hold them.
    public class GameplayTests
    {
        /// <summary>
        /// Root 1001 holds gameResult aimed at its child ball, which has the physics body, the ball
        /// script with two combo jumps and its forces, and effect children that start inactive;
        /// shadow sits beside ball. Single quotes become double quotes in Serve.
        /// </summary>
        const string Player =
            "{'name':'1001','components':[{'type':'gameResult','target':'ball'}],'children':[" +
            "{'name':'ball','layer':8,'components':[{'type':'Rigidbody2D'},{'type':'CircleCollider2D'}," +
            "{'type':'ball','jumpCount':2,'upForce':300,'rightForce':50,'text':'ball/text'}],'children':[" +
            "{'name':'ball (1)','components':[{'type':'SpriteRenderer'}]},{'name':'mask','components':[{'type':'SpriteRenderer'}]}," +
            "{'name':'eye','active':false},{'name':'tadian','active':false},{'name':'qipao_effect','active':false}," +
            "{'name':'shandian','active':false},{'name':'text','components':[{'type':'Text'}]}]}," +
            "{'name':'shadow','components':[{'type':'shadow'}]}]}";

        // A tile: the foothold and its checkpoint "resetPos"; layer 9 "element", 11 "Win".
        static string Tile(string name, int x, int layer, bool revive = true) =>
            "{'name':'" + name + "','components':[{'type':'Transform','localPosition':{'x':" + x + ",'y':0,'z':0}}],'children':[{'name':'ground','layer':" + layer +
            ",'components':[{'type':'BoxCollider2D'},{'type':'Ground'}]}" +
            (revive ? ",{'name':'resetPos','components':[{'type':'Revive'}]}" : "") + "]}";

        /// <summary>
        /// T1, T2 and T3 are placeholders that Play replaces with Tile output; the star and coin
        /// pickups sit three levels deep under their groups.
        /// </summary>
        const string Level = "{'name':'lv1','components':[{'type':'Map'}],'children':[{'name':'ballParent'},T1,T2,T3," +
            "{'name':'star','children':[{'name':'s','children':[{'name':'p','components':[{'type':'CircleCollider2D'},{'type':'starProp'}]}]}]}," +
            "{'name':'coin','children':[{'name':'c','children':[{'name':'g','components':[{'type':'CircleCollider2D'},{'type':'gold'}]}]}]}]}";

        /// <summary>
        /// Play replaces 'PropManage' here with text that closes that component and opens a
        /// UIGameScene one, whose closing brace is the original's:
        /// {'type':'PropManage'},{'type':'UIGameScene','MaxLevel':60,'unLockChapter':'chapters'}.
        /// </summary>
        const string Scene = "{'name':'uigamescene','components':[{'type':'MapGeneration'},{'type':'PropManage'},{'type':'InputManager'}]}";

        /// <summary>
        /// Both are set by Play; tests call Continue and read UnlockLevelIndex on load, and Told
        /// reads Lua's globals through lua.
        /// </summary>
        LoadLevel load;
        LuaManager lua;

        // Boots the session as GameMain does and starts level 1; the fish is spawned on return.
        ball Play()
        {
            TestEngine.Reset();
            // The Resources tree is copied into the data folder so chapters.txt can be added
            // beside it without writing into the shipped files; ResourcesFolder then points at the
            // copy.
            string res = Path.Combine(EngineHost.DataFolder, "res");
            foreach (string f in Directory.GetFiles(EngineHost.ResourcesFolder, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(res, Path.GetRelativePath(EngineHost.ResourcesFolder, f));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            // Chapter thresholds, the asset that the scene's unLockChapter entry 'chapters' names.
            File.WriteAllText(Path.Combine(res, "chapters.txt"), "15|30|45|60");
            EngineHost.ResourcesFolder = res;
            // Init runs after the folder switch, so it reads the copy.
            ResourceManager.Init();
            // Ends in a separator because Serve appends the bundle id directly to it.
            LoaderManager.baseAssetURL = Path.Combine(EngineHost.DataFolder, "ab") + "/";
            Directory.CreateDirectory(LoaderManager.baseAssetURL);
            // t1 at x 0 and t2 at x 5 get element ground (layer 9) and a checkpoint; t3 at x 9
            // gets Win ground (layer 11) and no checkpoint.
            string level = Level.Replace("T1", Tile("t1", 0, 9)).Replace("T2", Tile("t2", 5, 9)).Replace("T3", Tile("t3", 9, 11, false));
            string scene = Scene.Replace("'PropManage'", "'PropManage'},{'type':'UIGameScene','MaxLevel':60,'unLockChapter':'chapters'");
            // Each Serve writes one bundle and registers it, so the scene, the level and the
            // player all load from bundles.
            Serve("uigamescene", scene); Serve("lv1", level); Serve("1001", Player);

            Start.Program.SceneObjects();
            GameObject gm = new GameObject("GameMain");
            // Kept inactive: in Unity a component added to an inactive object gets no Awake, so
            // this GameMain only serves as GameMain.instance.
            gm.SetActive(false);
            GameMain.instance = gm.AddComponent<GameMain>();
            GameObject managers = new GameObject("managers", typeof(SoundManager), typeof(ZhenDong), typeof(WebPrint),
                typeof(goldManager), typeof(CoroutineController));
            lua = managers.AddComponent<LuaManager>();
            lua.DoFile("none");
            // Defines the Lua modules the C# side calls: rec(n) returns a function appending n and
            // ';' to told, sendStateToLua appends 'state:' and the state name, and ShowGoldEffect
            // also keeps its first argument in goldAt.
            lua.DoSttring("told = '' local function rec(n) return function(a) told = told .. n .. ';' end end " +
                "GameUIModule = { open = rec('open'), UpdateStarCount = rec('stars') } " +
                "CommonUIModule = { CloseCommon2 = rec('close2'), RefreshCommon2 = rec('refresh2'), ShowGoldEffect = function(a) goldAt = a[0] rec('gold')(a) end } " +
                "GameMain = { sendStateToLua = function(a) told = told .. 'state:' .. a[0] .. ';' end }");
            load = managers.AddComponent<LoadLevel>();
            // Level 1 is registered only while getLevelPrefabName(1) still gives null, since the
            // table keeps entries from an earlier test.
            if (LoadLevel.getLevelPrefabName(1) == null) LoadLevel.addLevels(1, "lv1", "level one");   // Lua's table, once
            // Waits for the served scene to load and the map generator to finish before a level is
            // started.
            Until(() => UIGameScene.Instance && MapGeneration.Instance && MapGeneration.Instance.loadFinish);
            load.StartLevel(1);
            // The fish counts as spawned once it exists and has a parent; five more frames let it
            // settle.
            Until(() => ball.Instance && ball.Instance.transform.parent);
            TestEngine.Frames(5);
            return ball.Instance;
        }

        static void Until(Func<bool> done) => TestEngine.Until(done, 2000);

        static void Serve(string id, string prefab)
        {
            // An id that is already registered is removed first, so the new bundle takes its
            // place.
            if (ResourceManager.getInfoById(id) != null) ResourceManager.removeResource(ResourceManager.getInfoById(id));
            // Serve("lv1", …) writes the file lv1 under baseAssetURL, a zip whose single entry
            // lv1.prefab holds the JSON with double quotes.
            using (var zip = ZipFile.Open(LoaderManager.baseAssetURL + id, ZipArchiveMode.Create))
            using (var w = new StreamWriter(zip.CreateEntry(id + ".prefab").Open())) w.Write(prefab.Replace('\'', '"'));
            // Registers the bundle through a one-entry register whose path equals the id and whose
            // type is 2.
            ResourceManager.init(new JSONInfo("reg", "reg", 1, "reg") { jsonText = "[{\"id\":\"" + id + "\",\"path\":\"" + id + "\",\"type\":2}]" });
        }

        /// <summary>
        /// The texts of every Text in the scene, where a toast's message appears.
        /// </summary>
        static string[] Shown() => UnityEngine.Object.FindObjectsOfType<Text>().Select(t => t.text).ToArray();

        string Told => lua.luaEnv.Global.Get<string>("told");

        static Transform Ground(string tile) => Map.Instance.transform.Find(tile + "/ground");

        /// <summary>
        /// Simulates a landing without a physics step by sending the ground OnCollisionEnter2D with
        /// a collision between the fish's and the ground's colliders.
        /// </summary>
        static void Land(ball fish, string tile) =>
            EngineHost.SendMessage(Ground(tile).gameObject, "OnCollisionEnter2D",
                new Collision2D(fish.GetComponent<Collider2D>(), Ground(tile).GetComponent<Collider2D>()));

        static void Tap()
        {
            // Pressed for two frames and released for two, so the press and the release are seen
            // in separate frames.
            InputHost.SetMouseButton(0, true);
            TestEngine.Frames(2);
            InputHost.SetMouseButton(0, false);
            TestEngine.Frames(2);
        }

        [Fact]
        public void StartLevelBuildsTheLevelAndSpawnsTheFishAtTheFirstCheckpoint()
        {
            ball fish = Play();
            Assert.Equal("lv1(Clone)", Map.Instance.name);
            // The fish sits under a holder that sits under ballParent.
            Assert.Same(Map.Instance.transform.Find("ballParent"), fish.transform.parent.parent);
            Vector3 first = Map.Instance.transform.Find("t1/resetPos").position;
            Assert.Equal(first, Map.Instance.startPos);
            // The fish spawns 0.8 above the first checkpoint.
            Assert.Equal(first.y + 0.8f, fish.transform.position.y, 3);
            Assert.Same(fish.transform, camera.Instance.follower);
            Assert.Equal(EGameState.Start, gameResult.Instance.GameState);
            // Lua hears open first, then the Start state.
            Assert.StartsWith("open;state:Start;", Told);
        }

        [Fact]
        public void TapJumpsOnlyAfterControlAndLandingReparentsAndRecordsTheCheckpoint()
        {
            ball fish = Play();
            // Before canControllGame the tap is ignored and no jump counts.
            Tap();
            Assert.Equal(0, fish.curComboJump);
            InputManager.Instance.canControllGame();
            Tap();
            Assert.Equal(1, fish.curComboJump);
            // The fish's label shows the combo count.
            Assert.Equal("1", fish.text.text);
            Land(fish, "t2");
            // Landing reparents the fish to the tile and clears the combo.
            Assert.Same(Map.Instance.transform.Find("t2"), fish.transform.parent);
            Assert.Equal(0, fish.curComboJump);
            // After OnEnableRePlay the revive point is the checkpoint of the tile last landed on,
            // t2.
            ReviveManager.Instance.OnEnableRePlay();
            Assert.Equal(Map.Instance.transform.Find("t2/resetPos").position, ReviveManager.Instance.getRevivePostion());
        }

        [Fact]
        public void LandingOnTheWinTileSavesProgressUnlocksTheNextLevelAndTellsLua()
        {
            ball fish = Play();
            // Playing is set first, as in a running level, so Lua hears Playing before Win.
            gameResult.Instance.setGameState(EGameState.Playing);
            Land(fish, "t3");
            Assert.Equal(EGameState.Win, gameResult.Instance.GameState);
            // Winning level 1 saves 2 as the next unlocked level, in PlayerPrefs and on LoadLevel.
            Assert.Equal(2, PlayerPrefs.GetInt("UnlockLevelIndex"));
            Assert.Equal(2, load.UnlockLevelIndex);
            Assert.Contains("state:Playing;", Told);
            // Win is the last state Lua hears, followed by CloseCommon2.
            Assert.EndsWith("state:Win;close2;", Told);
            // The ball script is disabled on a win.
            Assert.False(fish.enabled);
            Assert.NotNull(fish.transform.Find("PE_ConfettiBlastRainbow(Clone)"));   // the shipped confetti
        }

        [Fact]
        public void LoseThenContinueRespawnsTheFishAtTheLastCheckpoint()
        {
            ball fish = Play();
            gameResult.Instance.setGameState(EGameState.Playing);
            Land(fish, "t2");
            Vector3 checkpoint = Map.Instance.transform.Find("t2/resetPos").position;
            gameResult.Instance.setGameState(EGameState.Lose);
            Assert.Contains("state:Lose;", Told);
            // Losing also adds one to the death count stored under DataVar's key.
            Assert.Equal(1, PlayerPrefs.GetInt(DataVar.Instance.dieCount));
            load.Continue();
            // Continue replaces the fish: the old one is destroyed and a new one is spawned and
            // parented.
            Until(() => !fish && ball.Instance && ball.Instance.transform.parent);
            TestEngine.Frames(5);
            // The new fish stands 0.8 above the t2 checkpoint, at its x.
            Assert.Equal(checkpoint.y + 0.8f, ball.Instance.transform.position.y, 3);
            Assert.Equal(checkpoint.x, ball.Instance.transform.position.x, 3);
            Assert.Equal(EGameState.Start, gameResult.Instance.GameState);
        }

        [Fact]
        public void FiveStarsGiveFish1001ASuperJumpForFiveSeconds()
        {
            ball fish = Play();
            Collider2D star = Map.Instance.transform.Find("star/s/p").GetComponent<Collider2D>();
            // Five trigger calls on the same star count as five pickups; the count goes back to 0
            // and the fish turns into Fish1001.
            for (int i = 0; i < 5; i++) star.GetComponent<starProp>().OnTriggerEnter2D(fish.GetComponent<Collider2D>());
            Assert.Equal(0, PropManage.Instance.TriggerCount);
            Assert.Equal(EFishState.Fish1001, fish.eFishState);
            // 2.5 s is inside the 7 s the effect lasts (1 + 1 + 25 × 0.2), so the fish cannot be
            // hurt and floats with zero gravity.
            TestEngine.Seconds(2.5f);
            Assert.True(fish.isInvulnerable());
            Assert.Equal(0f, fish.GetComponent<Rigidbody2D>().gravityScale);
            TestEngine.Seconds(6f);   // 1 s + 1 s + 25 waits of 0.2 s, each a whole number of frames
            // 8.5 s in all is past those 7 s, so the fish is normal again and Lua was told to
            // refresh.
            Assert.False(fish.isInvulnerable());
            Assert.Equal(EFishState.norFish, fish.eFishState);
            Assert.Contains("refresh2;", Told);
        }

        [Fact]
        public void ACoinFillsTheWalletWhichRefusesToSpendMoreThanItHolds()
        {
            ball fish = Play();
            // Calling the coin's trigger directly collects it.
            Map.Instance.transform.Find("coin/c/g").GetComponent<gold>().OnTriggerEnter2D(fish.GetComponent<Collider2D>());
            Assert.Equal(1, goldManager.Instance.getGold());
            Assert.EndsWith("gold;", Told);
            Assert.False(float.IsNaN(lua.luaEnv.Global.Get<Vector3>("goldAt").x));   // the effect starts where the fish is
            // Spending 2 while holding 1 is refused and leaves the wallet as it was; spending 1
            // then empties it.
            Assert.False(goldManager.Instance.useGold(2));
            Assert.True(goldManager.Instance.useGold(1));
            Assert.Equal(0, goldManager.Instance.getGold());
        }

        [Fact]
        public void ClicksOnALockedChapterOrLevelShowTheToast()
        {
            Play();
            // The toast needs GameController and Loom, which Play does not set up.
            GameController.Init();
            Loom.Initialize();
            GameObject chapter = new GameObject("chapter");
            // The chapter stays inactive until its unLock and lock children exist, so ChapterItem
            // finds them when the object first wakes.
            chapter.SetActive(false);
            new GameObject("unLock").transform.SetParent(chapter.transform);
            new GameObject("lock").transform.SetParent(chapter.transform);
            // Chapter 3 is expected to be locked here: its lock child stays active and the toast
            // text appears.
            chapter.AddComponent<ChapterItem>().chapterIndex = 3;
            chapter.SetActive(true);
            UIFrameWork.EventTriggerListener.Get(chapter).OnPointerClick(new PointerEventData(EventSystem.current));
            TestEngine.Frames(2);
            Assert.True(chapter.transform.Find("lock").gameObject.activeSelf);
            Assert.Contains("章节未开启", Shown());
            GameObject item = new GameObject("level");
            item.SetActive(false);
            foreach (string n in new[] { "unlock", "lock", "Text" }) new GameObject(n, typeof(Text)).transform.SetParent(item.transform);
            // Level 61 is past the scene's MaxLevel of 60, and clicking it shows the other toast.
            item.AddComponent<LevelItem>().levelIndex = 61;
            item.SetActive(true);
            TestEngine.Frames(2);
            UIFrameWork.EventTriggerListener.Get(item).OnPointerClick(new PointerEventData(EventSystem.current));
            Assert.Contains("后续尽请期待！", Shown());
        }
    }
}
