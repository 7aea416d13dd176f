/*
 * Builds UI widget trees by hand, component by component, and drives them with direct clicks,
 * mouse positions and simulated frames to check gallery paging, skin picking, grid culling, coin
 * bursts, tweens, typed text, touch handlers, a carousel and the guide mask. Singletons whose
 * Awake would start the game are put in place inactive through Held. Lua-facing code gets a
 * LuaManager whose script environment is the Lua globals, so stub Lua tables set flags or counters
 * that the tests read back. Objects are mostly built inactive and activated once every field is
 * set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SuperScrollView;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class WidgetTests
    {
        /// <summary>
        /// Covers public, private, instance and static members so that reflection reaches private
        /// fields such as _Instance, scriptEnv and mItemPrefabDataList.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        // A scene singleton whose own Awake would start the whole game: put in place without waking it.
        static T Held<T>() where T : MonoBehaviour
        {
            GameObject go = new GameObject(typeof(T).Name);
            // Deactivated before AddComponent so the component's Awake does not run; the private
            // static _Instance is then set directly, so other code finds this object as the
            // singleton.
            go.SetActive(false);
            T c = go.AddComponent<T>();
            typeof(SingletonMono<T>).GetField("_Instance", Any).SetValue(null, c);
            return c;
        }

        // LuaManager with the globals as its script environment, as after DoFile("GameMain").
        static XLua.LuaEnv Lua(string chunk)
        {
            LuaManager lua = new GameObject("LuaManager").AddComponent<LuaManager>();
            // Points the private scriptEnv at the global table, so lookups in the script
            // environment find the tables that chunk defines as globals.
            typeof(LuaManager).GetField("scriptEnv", Any).SetValue(lua, lua.luaEnv.Global);
            lua.luaEnv.DoString(chunk);
            return lua.luaEnv;
        }

        static GameObject Child(GameObject parent, string name, params System.Type[] types)
        {
            // Each child gets a RectTransform first, then the given components; SetParent with
            // false keeps the local position instead of the world position.
            GameObject go = new GameObject(name, new[] { typeof(RectTransform) }.Concat(types).ToArray());
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        /// <summary>
        /// The clicked object must already carry an EventTriggerListener added by the code under
        /// test; the event data has no event system.
        /// </summary>
        static void Click(GameObject go) => go.GetComponent<UIFrameWork.EventTriggerListener>().OnPointerClick(new PointerEventData(null));

        static XLua.LuaEnv Scene()
        {
            TestEngine.Reset();
            Held<LoadLevel>();
            Held<MapGeneration>().fishSprites = new Sprite[0];
            GameObject sound = new GameObject("SoundManager");
            // Kept inactive so the SoundManager's Awake does not run; it only has to be present as
            // SoundManager.Instance.
            sound.SetActive(false);
            SoundManager.Instance = sound.AddComponent<SoundManager>();
            GameController.msg = new MsgController();
            Loom.Initialize();
            new GameObject("CoroutineController").AddComponent<CoroutineController>();
            // The stub counts SetDiary_image calls in the global pages, treating nil as 0, so the
            // paging test can read how many page changes reached Lua.
            return Lua("CollectionUIModule = { RefreshNew = function() end, SetDiary_image = function() pages = (pages or 0) + 1 end }");
        }

        // The CollectionUIModule prefab: info panel, gallery pager (page prefab of nine cells), skin picker.
        static CollectionUIScrollView Gallery()
        {
            GameObject root = new GameObject("CollectionUIModule", typeof(RectTransform));
            // The root stays inactive while the tree is built so no Awake runs against a
            // half-built hierarchy; it is activated once, at the end of Gallery.
            root.SetActive(false);
            foreach (string n in new[] { "collection_btn", "course_btn", "album_btn", "skin_btn" }) Child(root, n, typeof(Toggle));
            GameObject info = Child(root, "collectionInfoUI");
            foreach (string n in new[] { "desText", "sure_text", "Text" }) Child(info, n, typeof(Text));
            foreach (string n in new[] { "icon_image", "closeBtn", "dieIcon", "mask", "sure_btn", "knowbg_image" }) Child(info, n, typeof(Image));
            Child(info, "objs");
            // CollectionInfoUI is added after its children exist, and the panel starts hidden;
            // clicking an unlocked cell is expected to show it.
            info.AddComponent<CollectionInfoUI>();
            info.SetActive(false);

            GameObject svr = Child(Child(root, "collectionUI"), "ScrollViewRoot", typeof(ScrollRect));
            svr.GetComponent<ScrollRect>().content = Child(svr, "Content").GetComponent<RectTransform>();
            foreach (string n in new[] { "PageOne", "left", "right" }) Child(svr, n);
            GameObject page = Child(svr, "ItemPrefab1", typeof(ListItem5));
            // The page prefab is inactive, so only the pages the pager places are active; Cells
            // relies on this when it takes the single active ListItem5.
            page.SetActive(false);
            // Nine cells make one page; each gets the images, Text, useing_image and new children
            // that the tests look up by name.
            for (int i = 0; i < 9; i++)
            {
                GameObject cell = Child(page, "cell" + i);
                foreach (string n in new[] { "unKnowbg_image", "knowbg_image", "icon_image" }) Child(cell, n, typeof(Image));
                Child(cell, "Text", typeof(Text));
                Child(cell, "useing_image");
                Child(cell, "new");
                cell.AddComponent<ItemDataView>();
            }
            SLoopListView2 pager = svr.AddComponent<SLoopListView2>();
            // SLoopListView2's mItemPrefabDataList is filled directly, while LoopListView2 below
            // is set through reflection.
            pager.mItemPrefabDataList.Add(new ItemPrefabConfData { mItemPrefab = page });
            svr.AddComponent<DataSourceMgr>().mLoopListView = pager;
            svr.AddComponent<LeftToRightDemoScript>().mLoopListView = pager;

            GameObject list = Child(svr, "SkinList", typeof(ScrollRect));
            ((RectTransform)list.transform).sizeDelta = new Vector2(100f, 1000f);
            // The list scrolls vertically only; at 100 by 1000 with cells of 100 by 100 it has
            // room for ten cells in height, more than the tests add.
            list.GetComponent<ScrollRect>().horizontal = false;
            list.GetComponent<ScrollRect>().content = Child(list, "Content").GetComponent<RectTransform>();
            GameObject skinCell = Child(list, "SkinCell");
            ((RectTransform)skinCell.transform).sizeDelta = new Vector2(100f, 100f);
            // UnLock and the Lock branch are separate children; the Lock branch's IconImg button
            // picks the skin and its User child marks the skin in use.
            Child(skinCell, "UnLock", typeof(Image), typeof(Button));
            GameObject lk = Child(skinCell, "Lock");
            foreach (string n in new[] { "Bottom", "User", "Tips" }) Child(lk, n);
            Child(lk, "IconImg", typeof(Image), typeof(Button));
            Child(skinCell, "SkinCellName", typeof(Text));
            skinCell.AddComponent<SkinItem>();
            LoopListView2 skinList = list.AddComponent<LoopListView2>();
            // The field is set through reflection, replacing the list as a whole with one entry
            // for the skin cell.
            typeof(LoopListView2).GetField("mItemPrefabDataList", Any).SetValue(skinList, new List<ItemPrefabConfData> { new ItemPrefabConfData { mItemPrefab = skinCell } });
            foreach (string n in new[] { "SkinBtn", "EffectBtn" }) Child(svr, n, typeof(Toggle));
            Child(svr, "SkinTitleName", typeof(Text));
            foreach (string n in new[] { "fishIcon", "defaultIcon" }) Child(svr, n, typeof(Image));
            GameObject jump = Child(svr, "fishJump", typeof(Animator));
            // The trail object 4001_tuowei lies under fishJump/fishIcon; GameObject.Find finds
            // only active objects, and the skin test looks it up after an effect is chosen.
            Child(Child(jump, "fishIcon"), "4001_tuowei");
            jump.AddComponent<JumpSkin>().effectSkips = new Transform[0];
            // All three components share the one skin list; the SkinBtn and EffectBtn toggles
            // decide whether skins or effects fill it.
            svr.AddComponent<SkinDataSourceMgr>().mLoopListView = skinList;
            svr.AddComponent<EffectDataSourceMgr>().mLoopListView = skinList;
            svr.AddComponent<SkinLeftToRight>().skinLoopListView = skinList;

            CollectionUIScrollView view = root.AddComponent<CollectionUIScrollView>();
            root.SetActive(true);
            // The view is added last, then the root is activated and one frame runs, so Start
            // methods have run before the tests call into the view.
            TestEngine.Frames(1);
            return view;
        }

        /// <summary>
        /// Single throws unless exactly one page is active.
        /// </summary>
        static ItemDataView[] Cells() => Object.FindObjectsOfType<ListItem5>().Single(p => p.gameObject.activeInHierarchy)
            .GetComponentsInChildren<ItemDataView>();

        [Fact]
        public void GalleryPagesNineItemsAPageAndSwipes()
        {
            XLua.LuaEnv lua = Scene();
            CollectionUIScrollView view = Gallery();
            // Twelve items are added and only id 3 is unlocked, so cell three shows its name item3
            // while cell one shows other text.
            for (int id = 1; id <= 12; id++) view.addCollection(id, "item" + id, "p" + id, "desc", 0, "");
            CollectionUIScrollView.unCollectionLock(3, "True");
            view.ShowPropCollection();
            ItemDataView[] cells = Cells();
            // Twelve items at nine per page: the first page is full.
            Assert.Equal(9, cells.Length);
            Assert.Equal("item3", cells[2].transform.Find("Text").GetComponent<Text>().text);
            Assert.Equal("第1关道具获取", cells[0].transform.Find("Text").GetComponent<Text>().text);
            GameObject left = GameObject.Find("left"), right = GameObject.Find("right");
            // GameObject.Find skips inactive objects, so on the first page the left arrow is
            // hidden and the right arrow is shown.
            Assert.True(left == null && right != null);

            // A drag from x 600 to x 300, each position held for a frame, with GetMouseButtonDown
            // and GetMouseButton called directly, turns to the second page.
            InputHost.SetMousePosition(new Vector3(600f, 300f));
            TestEngine.Frames(1);
            view.GetMouseButtonDown();
            InputHost.SetMousePosition(new Vector3(300f, 300f));
            TestEngine.Frames(1);
            view.GetMouseButton();
            // The second page holds the remaining 12 - 9 = 3 items, and SetDiary_image ran once,
            // so pages is 1; the right arrow is hidden on this last page.
            Assert.Equal(3, Cells().Length);
            Assert.Equal("第1关道具获取", Cells()[2].transform.Find("Text").GetComponent<Text>().text);
            Assert.Equal(1, lua.Global.Get<int>("pages"));
            Assert.False(right.activeSelf);
        }

        [Fact]
        public void LockedCellToastsAndSeeingAnUnlockedOneOpensInfoAndClearsNew()
        {
            Scene();
            CollectionUIScrollView view = Gallery();
            view.addCollection(1, "shell", "p1", "a shell", 0, "");
            view.addCollection(2, "pearl", "p2", "a pearl", 0, "");
            // Only id 2 is unlocked, and it starts marked new, with its new badge shown.
            CollectionUIScrollView.unCollectionLock(2, "True");
            view.ShowPropCollection();
            ItemDataView[] cells = Cells();
            Assert.True(CollectionUIScrollView.isCollectionNew(2));
            Assert.True(cells[1].transform.Find("new").gameObject.activeSelf);

            // Clicking a locked cell's unKnowbg_image shows a toast; three frames run before a
            // Text with the expected message is looked for.
            Click(cells[0].transform.Find("unKnowbg_image").gameObject);
            TestEngine.Frames(3);
            Assert.Contains(Object.FindObjectsOfType<Text>(), t => t.text == "未解锁");

            // Clicking the unlocked cell's knowbg_image opens the info panel with the item's name,
            // hides the new badge and clears the new flag, while isCollectionLock(2) reads true.
            Click(cells[1].transform.Find("knowbg_image").gameObject);
            GameObject info = view.transform.Find("collectionInfoUI").gameObject;
            Assert.True(info.activeSelf);
            Assert.Equal("pearl", info.transform.Find("Text").GetComponent<Text>().text);
            Assert.False(cells[1].transform.Find("new").gameObject.activeSelf);
            Assert.False(CollectionUIScrollView.isCollectionNew(2));
            Assert.True(CollectionUIScrollView.isCollectionLock(2));
        }

        [Fact]
        public void SkinPickerSelectsASkinAndAnEffect()
        {
            Scene();
            CollectionUIScrollView view = Gallery();
            // Skins 1001 and 1002 and effect 4002 are unlocked before they are added; the list
            // shows the skins in the order added.
            FishCollection.UnLock(1001);
            FishCollection.UnLock(1002);
            EffectCollection.UnLock(4002);
            view.addFishCollection(1001, "salted", "f1", "n1", "", 0, "", 1, 0);
            view.addFishCollection(1002, "golden", "f2", "n2", "", 0, "", 1, 0);
            view.addEffectCollection(4002, "bubbles", "e2", "trail");
            view.ShowSkipCollection();
            Transform content = view.transform.Find("collectionUI/ScrollViewRoot/SkinList/Content");
            // Index 1 is the second skin added, 1002.
            SkinItem golden = content.GetComponentsInChildren<SkinItem>()[1];
            // Pressing IconImg and then the info panel's sure_btn selects the skin, stores it as
            // the string 1002 under UseingSkipKey and shows the User marker.
            golden.transform.Find("Lock/IconImg").GetComponent<Button>().onClick.Invoke();
            GameObject sure = view.transform.Find("collectionInfoUI/sure_btn").gameObject;
            Click(sure);
            Assert.Equal("1002", PlayerPrefs.GetString("UseingSkipKey"));
            Assert.True(golden.transform.Find("Lock/User").gameObject.activeSelf);

            // Turning EffectBtn on refills the same list with effects, so index 0 is effect 4002;
            // confirming stores it as the int 4002 under UseingEffectKey, a different type from
            // the skin key.
            view.transform.Find("collectionUI/ScrollViewRoot/EffectBtn").GetComponent<Toggle>().isOn = true;
            content.GetComponentsInChildren<SkinItem>()[0].transform.Find("Lock/IconImg").GetComponent<Button>().onClick.Invoke();
            Click(sure);
            Assert.Equal(4002, PlayerPrefs.GetInt("UseingEffectKey"));
            Assert.True(GameObject.Find("4001_tuowei") != null);
            SkinLeftToRight.instance.RefreshAll();   // as after an unlock
            Assert.True(content.GetComponentsInChildren<SkinItem>()[0].transform.Find("Lock/User").gameObject.activeSelf);
        }

        [Fact]
        public void GridAndLoopLaysOutItsCellsAndParksThoseScrolledOut()
        {
            TestEngine.Reset();
            GameObject scroll = new GameObject("grid", typeof(RectTransform), typeof(ScrollRect));
            ScrollRect sr = scroll.GetComponent<ScrollRect>();
            sr.viewport = Child(scroll, "Viewport").GetComponent<RectTransform>();
            sr.viewport.sizeDelta = new Vector2(100f, 300f);
            GameObject content = Child(sr.viewport.gameObject, "Content");
            sr.content = content.GetComponent<RectTransform>();
            // The viewport is 100 by 300 and the template cell, named 0, is 100 by 100 at y 100;
            // content stays inactive until GridAndLoop's fields are set.
            GameObject template = Child(content, "0", typeof(Image));
            ((RectTransform)template.transform).sizeDelta = new Vector2(100f, 100f);
            template.transform.localPosition = new Vector3(0f, 100f, 0f);
            content.SetActive(false);
            GridAndLoop grid = content.AddComponent<GridAndLoop>();
            grid.mScroll = sr;
            grid.target = sr.viewport;
            // minIndex 4 gives four created cells reported with indices 1 to 4; the template keeps
            // y 100, and children 1 to 4 are expected at 500, 400, 300 and 200, 100 apart.
            grid.minIndex = 4;
            grid.cullContent = true;
            var seen = new List<int>();
            grid.onInitializeItem = (go, i) => seen.Add(i);
            content.SetActive(true);
            TestEngine.Frames(1);
            Assert.Equal(new[] { 1, 2, 3, 4 }, seen);
            Assert.Equal(new[] { 100f, 500f, 400f, 300f, 200f }, Enumerable.Range(0, 5).Select(i => content.transform.GetChild(i).localPosition.y));

            // With content moved to y -300 and cullContent on, cells 2, 3 and 4 stay active, and
            // the others are deactivated and parked at (10000, 10000, 0).
            sr.content.anchoredPosition = new Vector2(0f, -300f);
            TestEngine.Frames(1);
            Transform[] cells = Enumerable.Range(0, 5).Select(i => content.transform.GetChild(i)).ToArray();
            Assert.Equal(new[] { "2", "3", "4" }, cells.Where(c => c.gameObject.activeSelf).Select(c => c.name).OrderBy(n => n));
            Assert.All(cells.Where(c => !c.gameObject.activeSelf), c => Assert.Equal(new Vector3(10000f, 10000f, 0f), c.localPosition));
        }

        [Fact]
        public void CoinBurstFliesItsIconsToTheCounter()
        {
            TestEngine.Reset();
            Camera main = new GameObject("Main Camera").AddComponent<Camera>();
            // Camera.main finds a camera by the MainCamera tag; both cameras are orthographic.
            main.tag = "MainCamera";
            main.orthographic = true;
            Camera ui = new GameObject("UICamera").AddComponent<Camera>();
            ui.orthographic = true;
            Transform counter = new GameObject("coinCounter").transform;
            counter.position = new Vector3(5f, 8f, 0f);
            GameObject host = new GameObject("UICurrencyCollect");
            host.SetActive(false);
            // The host sits under counter, so the burst target taken from the singleton's parent
            // is the counter at (5, 8, 0).
            host.transform.SetParent(counter, false);
            UICurrencyCollect coins = host.AddComponent<UICurrencyCollect>();
            coins.prefab = new GameObject("coin", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            // At most 10 icons and at least 3, with maxCurrency 10; a burst of 5 is expected to
            // give 5 icons.
            coins.maxIcon = 10; coins.minIcon = 3; coins.maxCurrency = 10;
            // These timings are short against the loop below, which allows 120 frames, 2 s at the
            // 1/60 s frame time that Reset sets.
            coins.range = 1f; coins.timeToBoom = 0.2f; coins.timeToStop = 0.1f; coins.timeToCollect = 0.3f;
            coins.uiCamera = ui;
            host.SetActive(true);
            TestEngine.Frames(1);

            // As StarPropManage.Collision calls it.
            (SingletonMono<MonoBehaviour>.Instance as UICurrencyCollect).BoombToCollectCurrency(5, Vector3.zero, SingletonMono<MonoBehaviour>.Instance.transform.parent.position);
            Transform parent = host.transform.Find("parentOfCurrency");
            Transform[] icons = Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i)).ToArray();
            Assert.Equal(5, icons.Length);
            float far = 0f;
            // Records the largest icon distance to the counter on each frame until
            // parentOfCurrency is destroyed; Unity's == reports a destroyed object as null, and
            // the last distance recorded must be under 1.
            for (int i = 0; i < 120 && parent != null; i++)
            {
                far = icons.Max(t => Vector3.Distance(t.position, counter.position));
                TestEngine.Frames(1);
            }
            Assert.True(parent == null);
            Assert.True(far < 1f);

            coins.BoombToCollectCurrency(5, Vector3.zero, counter.position);
            host.SetActive(false);   // the screen closes mid-burst, which stops its coroutine
            host.SetActive(true);
            // After the burst is cut off, a new one is expected to give exactly five icons under
            // parentOfCurrency one frame later.
            coins.BoombToCollectCurrency(5, Vector3.zero, counter.position);
            TestEngine.Frames(1);
            Assert.Equal(5, host.transform.Find("parentOfCurrency").childCount);
        }

        [Fact]
        public void TweenColorFadesOnItsEase()
        {
            TestEngine.Reset();
            GameObject go = new GameObject("fade", typeof(SpriteRenderer));
            go.SetActive(false);
            TweenColor fade = go.AddComponent<TweenColor>();
            fade.sColor = Color.black;
            fade.eColor = Color.white;
            fade.duration = 1f;
            // Linear ease from black to white over 1 s: at 0.5 s red is expected near 0.5,
            // allowing 0.47 to 0.53.
            fade.ease = DG.Tweening.Ease.Linear;
            go.SetActive(true);
            TestEngine.Seconds(0.5f);
            Assert.InRange(go.GetComponent<SpriteRenderer>().color.r, 0.47f, 0.53f);
        }

        [Fact]
        public void PrintTextTypesItsMessageThenCallsBack()
        {
            TestEngine.Reset();
            GameObject sound = new GameObject("SoundManager");
            sound.SetActive(false);
            // An inactive SoundManager is set as Instance so the typing code has one to use.
            SoundManager.Instance = sound.AddComponent<SoundManager>();
            // The stub EnableTip_text sets tipShown, which is read after typing ends to check the
            // callback.
            XLua.LuaEnv lua = Lua("GameLoseModule = { EnableTip_text = function() tipShown = true end }");
            Text text = new GameObject("tip", typeof(RectTransform), typeof(Text)).GetComponent<Text>();
            printText print = text.gameObject.AddComponent<printText>();
            print.addPrintData("", "Keep going");
            print.showAll();
            TestEngine.Seconds(0.35f);
            // After 0.35 s the text starts with Keep but is not complete; after 1.2 s more it is
            // the full message and the Lua callback has run.
            Assert.StartsWith("Keep", text.text);
            Assert.NotEqual("Keep going", text.text);
            TestEngine.Seconds(1.2f);
            Assert.Equal("Keep going", text.text);
            Assert.True(lua.Global.Get<bool>("tipShown"));
        }

        [Fact]
        public void TouchListenerMapsEventTypesAndRemoveStopsTheHandler()
        {
            TestEngine.Reset();
            GameObject go = new GameObject("btn");
            var got = new List<string>();
            var listener = UIFrameWork.EventTriggerListener.Get(go);
            // OnDown handlers get the listener, whose name is the object's name; OnPointerUp adds
            // nothing here.
            listener.SetEventHandle(EnumTouchEventType.OnDown, (l, a, p) => got.Add("down " + l.name));
            listener.SetEventHandle(EnumTouchEventType.OnClick, (l, a, p) => got.Add("click"));
            var data = new PointerEventData(null);
            listener.OnPointerDown(data);
            listener.OnPointerUp(data);
            // RemoveEventHandle through a second Get on the same object affects this listener, so
            // the later down is ignored and only the click is recorded.
            UIFrameWork.EventTriggerListener.Get(go).RemoveEventHandle(EnumTouchEventType.OnDown);
            listener.OnPointerDown(data);
            listener.OnPointerClick(data);
            Assert.Equal(new[] { "down btn", "click" }, got);
        }

        [Fact]
        public void ChapterCarouselTurnsTheNextItemToTheCentre()
        {
            TestEngine.Reset();
            GameObject root = new GameObject("carousel");
            root.SetActive(false);
            List<EnhanceItem> items = Enumerable.Range(0, 3).Select(i => Child(root, "chapter" + i).AddComponent<EnhanceItem>()).ToList();
            EnhanceScrollView view = root.AddComponent<EnhanceScrollView>();
            view.listEnhanceItems = items;
            // With cellWidth 100 and three items, item 0 starts centred and item 1 sits at x 100.
            view.cellWidth = 100f;
            root.SetActive(true);
            TestEngine.Frames(1);
            Assert.Same(items[0], view.curCenterItem);
            Assert.Equal(100f, items[1].transform.localPosition.x, 3);
            // Through the static GetInstance, a right click moves item 1 to x 0 and item 0 to x
            // -100 within 0.3 s.
            EnhanceScrollView.GetInstance.OnBtnRightClick();
            TestEngine.Seconds(0.3f);
            Assert.Same(items[1], view.curCenterItem);
            Assert.Equal(0f, items[1].transform.localPosition.x, 3);
            Assert.Equal(-100f, items[0].transform.localPosition.x, 3);
        }

        /// <summary>
        /// Reports the listed objects as hits in list order, so the mask sees itself, the decoy and
        /// the target without any real geometry.
        /// </summary>
        class Hits : BaseRaycaster
        {
            public List<GameObject> hits = new List<GameObject>();
            public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
            {
                foreach (GameObject go in hits) resultAppendList.Add(new RaycastResult { gameObject = go });
            }
        }

        [Fact]
        public void GuideMaskPassesAClickToTheStepTarget()
        {
            TestEngine.Reset();
            // StepTargetName and StepTargetParent name Menu/StartBtn; a second StartBtn under Shop
            // checks that the parent name picks the right button.
            XLua.LuaEnv lua = Lua("GuideManager = { StepTargetName = 'StartBtn', StepTargetParent = 'Menu', CheckStepComplete = function() stepChecked = true end }");
            new GameObject("EventSystem").AddComponent<EventSystem>();
            new GameObject("TimeClock").AddComponent<TimeClock>();
            GameObject mask = new GameObject("GuideMask", typeof(RectTransform), typeof(Image));
            GuideMask guide = mask.AddComponent<GuideMask>();
            GameObject other = Child(new GameObject("Shop", typeof(RectTransform)), "StartBtn", typeof(Button));
            GameObject target = Child(new GameObject("Menu", typeof(RectTransform)), "StartBtn", typeof(Button));
            int clicks = 0, wrong = 0;
            target.GetComponent<Button>().onClick.AddListener(() => clicks++);
            other.GetComponent<Button>().onClick.AddListener(() => wrong++);
            mask.AddComponent<Hits>().hits.AddRange(new[] { mask, other, target });
            var data = new PointerEventData(EventSystem.current) { pointerCurrentRaycast = new RaycastResult { gameObject = mask } };
            // OnPointerUp on the mask forwards one click to the Menu button only, and after 0.3 s
            // CheckStepComplete has run.
            guide.OnPointerUp(data);
            Assert.Equal(1, clicks);
            Assert.Equal(0, wrong);
            TestEngine.Seconds(0.3f);
            Assert.True(lua.Global.Get<bool>("stepChecked"));
        }
    }
}
