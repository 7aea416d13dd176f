/*
 * Drives the game's framework under xUnit in the simulated engine: the timer heap, the
 * string-keyed dispatcher, the publish/subscribe system, the popup, toast and spinner screens,
 * LuaHelper's screen calls and the boot path. Every check follows an explicit TestEngine wait
 * (Seconds, Frames or Until) that advances simulated time, so the waits bracket each timer.
 * Screens() rebuilds what the UI needs in a fixed order: Reset, Loom, a GameMain object with its
 * coroutine and socket components, then GameController.Init. Boot() prepares the asset folder and
 * network state before Start.Program installs and opens the first scene. The dispatcher and
 * publish tests skip the reset and use their own event names and instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void TimerHeapRunsOnceRepeatsAndDeletes()
        {
            TestEngine.Reset();
            int once = 0, repeat = 0, deleted = 0;
            TimerHeap.AddTimer(100, 0, () => once++);
            uint rep = TimerHeap.AddTimer(100, 200, () => repeat++);
            uint del = TimerHeap.AddTimer(300, 0, () => deleted++);
            TimerHeap.DelTimer(del);
            // Deleting an id that was never issued is expected to pass without effect.
            TimerHeap.DelTimer(9999);
            // Over 0.55 s the one-shot timer fires at 100 ms and the repeating one at 100, 300 and
            // 500 ms, hence 1 and 3; the 300 ms timer was deleted before it could fire.
            TestEngine.Seconds(0.55f);
            Assert.Equal(1, once);
            Assert.Equal(3, repeat);
            Assert.Equal(0, deleted);
            TimerHeap.DelTimer(rep);
            // With the repeating timer deleted, another half second adds no calls.
            TestEngine.Seconds(0.5f);
            Assert.Equal(3, repeat);
        }

        [Fact]
        public void DispatcherCallsListenersOfThatEvent()
        {
            List<string> got = new List<string>();
            // The Dispatcher is static and not reset between tests, so event names carrying this
            // class's name keep other listeners apart.
            Dispatcher.addEventListener("FrameworkTests.A", () => got.Add("A"));
            Dispatcher.dispatchEvent("FrameworkTests.A");
            Dispatcher.dispatchEvent("FrameworkTests.B");
            // A dispatch with an argument still reaches the listener registered without one, so
            // "A" is recorded twice; the dispatch of B reaches nothing.
            Dispatcher.dispatchEvent<string>("FrameworkTests.A", "x");
            Assert.Equal(new[] { "A", "A" }, got);
        }

        [Fact]
        public void CSPublishReachesSubscribersUntilRemoved()
        {
            CSPublicSubscribeSystem ps = new CSPublicSubscribeSystem();
            List<object> got = new List<object>();
            object r1 = null;
            // r1 is declared before the lambda so the callback can remove its own subscription
            // during Publish; the second Win therefore records nothing.
            r1 = ps.Subscribe("Win", () => { got.Add("win"); ps.RemoveLitener(r1); });
            // A typed listener receives the published argument; the Vector3's x, 2, is what lands
            // in the list.
            ps.Subscribe("InitPos", new MyAction<Vector3>(v => got.Add(v.x)));
            ps.Publish("Win");
            ps.Publish("Win");
            ps.Publish("InitPos", new Vector3(2, 0, 0));
            Assert.Equal(new object[] { "win", 2f }, got);
        }
    

        // What GameMain.Awake sets up before the screens: Loom and the managers that they call.
        static UIManager Screens()
        {
            TestEngine.Reset();
            Loom.Initialize();
            new GameObject("GameMain", typeof(CoroutineController), typeof(SocketEventHandle));
            GameController.Init();
            return Singleton<UIManager>.Instance;
        }

        /// <summary>
        /// Finds the named descendant of root and sends it a pointer click through the event
        /// system, reaching the same handlers a real click would.
        /// </summary>
        static void Click(GameObject root, string name) =>
            ExecuteEvents.Execute(DisplayUtil.GetChild(root, name, true), new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);

        [Fact]
        public void PopupShowsAndItsButtonsRunTheCallbackAndHideIt()
        {
            UIManager ui = Screens();
            int ok = 0, cancel = 0;
            GameController.popwin.ShowProgram1("one", () => ok++);
            // Two frames let the popup open before its state is read.
            TestEngine.Frames(2);
            GameObject pop = ui.GetUIGameObject("UIPopWindow");
            Assert.True(pop.activeInHierarchy);
            Assert.Equal("one", DisplayUtil.GetChildComponent<Text>(pop, "Content1").text);
            Click(pop, "ConfirmBtn1");
            Assert.Equal(1, ok);
            // One confirm both runs the callback and hides the popup.
            Assert.False(pop.activeSelf);
            GameController.popwin.ShowProgram2("two", () => ok++, () => cancel++);
            TestEngine.Frames(2);
            Assert.True(pop.activeSelf);
            Assert.Equal("two", DisplayUtil.GetChildComponent<Text>(pop, "Content2").text);
            // Cancel runs only its own callback, so ok stays at 1.
            Click(pop, "CanCelBtn2");
            Assert.Equal(1, cancel);
            Assert.Equal(1, ok);
            Assert.False(pop.activeSelf);
            // The confirm callback of "three" reopens the same popup with "four", so the hide that
            // goes with the click must not close what the callback has just shown.
            GameController.popwin.ShowProgram1("three", () => GameController.popwin.ShowProgram1("four", () => ok++));
            TestEngine.Frames(2);
            Click(pop, "ConfirmBtn1");   // its callback opens the next popup, which stays
            TestEngine.Frames(2);
            Assert.True(pop.activeSelf);
            Assert.Equal("four", DisplayUtil.GetChildComponent<Text>(pop, "Content1").text);
            Click(pop, "ConfirmBtn1");
            // Confirming "four" runs its own callback, bringing ok to 2.
            Assert.Equal(2, ok);
        }

        [Fact]
        public void ToastRisesFadesAndIsDestroyed()
        {
            UIManager ui = Screens();
            GameController.msg.showMsg("hello");
            TestEngine.Frames(2);
            MsgItem item = ui.GetUIGameObject("UIMsgModule").GetComponentInChildren<MsgItem>();
            // The toast is a MsgItem under the module, filled with the message.
            Assert.Equal("hello", DisplayUtil.GetChildComponent<Text>(item.gameObject, "MsgLabel").text);
            TestEngine.Seconds(0.7f);
            // After 0.7 s the toast has risen to a local y of 150, compared to one decimal place.
            Assert.Equal(150f, item.transform.localPosition.y, 1);
            TestEngine.Seconds(2.2f);
            // Unity's overloaded == reports a destroyed object as null, so this holds once the
            // toast is gone.
            Assert.True(item == null);
            // The module's own MsgItem child remains after the toast is destroyed.
            Assert.NotNull(ui.GetUIGameObject("UIMsgModule").GetChild("MsgItem", true));
        }

        [Fact]
        public void SpinnerShowsAndHidesItselfAfterSixSeconds()
        {
            UIManager ui = Screens();
            GlobalDataScript.showLoadUI(true);
            // At 5.8 s the spinner is still up, under the KeyWindow layer.
            TestEngine.Seconds(5.8f);
            GameObject spinner = ui.GetUIGameObject("UILoadUIModule");
            Assert.True(spinner.activeInHierarchy);
            Assert.Equal("KeyWindow", spinner.transform.parent.name);
            // Another 0.4 s takes the total past six seconds, by which time the spinner has hidden
            // itself.
            TestEngine.Seconds(0.4f);
            Assert.False(spinner.activeSelf);
        }

        [Fact]
        public void LuaHelperOpensMovesAndClosesAScreen()
        {
            UIManager ui = Screens();
            // Screens load from Resources here, so the login screen needs no bundle.
            ui.loadtype = EnumLoadType.L_Resources;
            LuaHelper.OpenUI("UILoginModule", 1);
            TestEngine.Frames(2);
            GameObject login = ui.GetUIGameObject("UILoginModule");
            Assert.True(login.activeInHierarchy);
            Assert.True(LuaHelper.GetUI("UILoginModule"));
            // The layer enum is passed as an int; the screen moves under the layer object named
            // after the enum member.
            LuaHelper.LayerChangeUI(login, (int)EnumLayer.PopWindow);
            Assert.Equal("PopWindow", login.transform.parent.name);
            LuaHelper.CloseUI("UILoginModule");
            // One frame after closing, the screen object is destroyed and GetUI reports it absent.
            TestEngine.Frames(1);
            Assert.True(login == null);
            Assert.False(LuaHelper.GetUI("UILoginModule"));
            Assert.Equal("2009-02-14 07:31", LuaHelper.GetTimeBySecond(1234567890));   // seconds, shown at UTC+8
        }

        // The start's own install and first scene; lan: the network is reachable (the hot update runs first).
        static GameMain Boot(bool lan)
        {
            TestEngine.Reset();
            // The asset URL points at the repository's content folder and ends in a separator.
            Environment.SetEnvironmentVariable("GAME_ASSET_URL", Path.Combine(TestEngine.RepoRoot, "content") + "/");
            Singleton<UIManager>.Instance.loadtype = EnumLoadType.L_Resources; // as at a fresh start
            if (lan) EngineHost.InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            // Install works from the repository root, then Scene builds the first scene and
            // returns its GameMain.
            Start.Program.Install(TestEngine.RepoRoot);
            return Start.Program.Scene();
        }

        [Fact]
        public void GameMainAddsTheManagersOpensLoadingAndLoadsTheRegister()
        {
            GameObject main = Boot(false).gameObject;
            // The managers are added to the GameMain object itself.
            Assert.NotNull(main.GetComponent<SoundManager>());
            Assert.NotNull(main.GetComponent<SocketEventHandle>());
            Assert.NotNull(Singleton<UIManager>.Instance.GetUIGameObject("UILoadingModule"));
            TestEngine.Until(() => main.GetComponent<LoadLevel>());   // the register is read off the loop
            Assert.NotNull(main.GetComponent<LuaManager>());
            // Once the register is read, its entries such as numentabc can be looked up.
            Assert.NotNull(ResourceManager.getInfoById("numentabc"));
        }

        [Fact]
        public void AfterBootTheSpinnerOpensFromItsBundleAndHides()
        {
            Boot(true);
            UIManager ui = Singleton<UIManager>.Instance;
            TestEngine.Until(() => ui.GetUIGameObject("UILoginModule"));   // Lua's GameMain.Start has run
            GlobalDataScript.showLoadUI(true);   // as a socket send does
            // The spinner's screen has to come from its bundle first, so this wait is given a
            // limit of 60.
            TestEngine.Until(() => ui.GetUIGameObject("UILoadUIModule"), 60);
            GameObject spinner = ui.GetUIGameObject("UILoadUIModule");
            Assert.True(spinner.activeInHierarchy);
            // 6.2 s is past the six seconds after which the spinner hides.
            TestEngine.Seconds(6.2f);
            Assert.False(spinner.activeSelf);
        }

        [Fact]
        public void EnterLoginShowsLoggingInUntilTheSdkAnswers()
        {
            Boot(false);
            TestEngine.Until(() => Singleton<UIManager>.Instance.GetUIGameObject("UILoginModule"));
            GameObject login = Singleton<UIManager>.Instance.GetUIGameObject("UILoginModule");
            Button enter = DisplayUtil.GetChildComponent<Button>(login, "EnterLogin");
            Text label = DisplayUtil.GetChildComponent<Text>(login, "Text");
            // The click swaps the label to the logging-in text and disables the button until the
            // SDK replies.
            Click(login, "EnterLogin");
            Assert.Equal("登陆中", label.text);
            Assert.False(enter.interactable);
            TestEngine.Frames(2);   // the SDK's answer: no sign-in service
            Assert.Equal("登陆", label.text);
            Assert.True(enter.interactable);
        }
    }
}
