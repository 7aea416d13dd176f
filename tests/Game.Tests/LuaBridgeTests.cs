/*
 * Tests the bridge between the game's C# code and its xLua runtime. Each test gets a fresh
 * LuaManager from Boot, which loads the packed content/lua bundle, then runs Lua source. That
 * source either reaches C# classes through the CS table or defines global tables that C# later
 * calls. Results come back as DoString return values or as Lua globals read with GetLuaVariable.
 * Frame and second stepping on TestEngine runs the MonoBehaviour lifecycle, timers and queues in
 * between.
 */
using System.IO;
using UnityEngine;
using XLua;
using Xunit;

namespace Game.Tests
{
    public class LuaBridgeTests
    {
        // LuaManager started on content/lua, packed as the start packs the Lua bundle for GameLuaLoader.addLuaBin.
        static LuaManager Boot()
        {
            // Reset runs before anything is created, so the new LuaManager and every object a test
            // adds start from an empty engine state.
            TestEngine.Reset();
            LuaManager lm = new GameObject("LuaManager").AddComponent<LuaManager>();
            // The script mode is set and the bundle is added before LuaAddLoader, so the loader it
            // installs has the packed scripts to serve when a chunk calls require.
            lm.SetEnumScript(EnumScript.IphoneLoad);
            new GameLuaLoader().addLuaBin(Start.Program.LuaBin(Path.Combine(TestEngine.RepoRoot, "content", "lua")));
            lm.LuaAddLoader();
            return lm;
        }

        [Fact]
        public void LuaCallsWrappedAndReflectedClasses()
        {
            LuaManager lm = Boot();
            // The goldManager object must exist before the chunk runs, because the chunk reaches
            // it through its static Instance.
            new GameObject("gold").AddComponent<goldManager>();
            lm.DoSttring(@"
                CS.goldManager.Instance:addGold(7)
                channel = CS.LuaHelper.GetChannelID()
                fired = 0");
            new GameObject("clock").AddComponent<TimeClock>();
            // The timer callback only touches the global fired, which the earlier chunk has
            // already set to 0.
            lm.DoSttring("CS.TimeClock.Instance:New('t', 0.1, function() fired = fired + 1 end)");
            // Simulated time of 0.3 s covers three 0.1 s periods, yet the assertion expects fired
            // to be 1, so the timer New creates is expected to fire once, not repeat.
            TestEngine.Seconds(0.3f);
            Assert.Equal(7, goldManager.Instance.getGold());
            Assert.Equal(4, lm.GetLuaVariable<int>("channel"));
            Assert.Equal(1, lm.GetLuaVariable<int>("fired"));
        }

        [Fact]
        public void EveryWrapperRegistersItsClass()
        {
            LuaManager lm = Boot();
            GameObject label = new GameObject("label");
            label.AddComponent<UnityEngine.UI.Text>();
            label.AddComponent<printText>();
            // Calling luaEnv.DoString directly hands back the chunk's return values as an object
            // array, which the assertion compares in order.
            object[] r = lm.luaEnv.DoString(@"
                CS.printText.Instance:addPrintData('voice', 'Hello') CS.printText.Instance:showAllIMM()
                local p = CS.PropManage() p.triggerCount = 3
                local info = CS.ResourceInfo() info:addReference()
                CS.EnhanceScrollView.chapterIndex = 2
                local g = CS.GridAndLoop() g.cell_x = 5
                g.onInitializeItem = function(go, i) g.cell_x = g.cell_x + i end g.onInitializeItem(nil, 0)
                local c = CS.CollectionUIScrollView()
                return p.triggerCount, info:getReference(), CS.EnhanceScrollView.chapterIndex, g.cell_x,
                    c.sort == nil, CS.Instance.InvalidBoneID, CS.TimeClock ~= nil,
                    CS.InputManager ~= nil, CS.LuaPublicSubscribeSystem() ~= nil");
            // Traced values: triggerCount was set to 3; one addReference gives a reference of 1;
            // chapterIndex is the static set to 2; cell_x is 5 because onInitializeItem adds i =
            // 0. The last five values are a nil check, the bone constant and three existence
            // checks.
            Assert.Equal(new object[] { 3, 1, 2, 5, true, 255, true, true, true }, r);
            // showAllIMM is expected to write the queued 'Hello' into the Text component on the
            // same GameObject as printText.
            Assert.Equal("Hello", label.GetComponent<UnityEngine.UI.Text>().text);
        }

        [Fact]
        public void CSharpEventReachesLuaSubscriber()
        {
            LuaManager lm = Boot();
            new GameObject("EventSystem").AddComponent<UnityEngine.EventSystems.EventSystem>();
            new GameObject("input").AddComponent<InputManager>();
            lm.DoSttring(@"
                got = 0
                local ch = CS.InputManager.Instance.LuaPublicSubscribeSystem
                down = function() got = got + 1 end
                ch:Subscribe('SystemSetUIGetMouseButtonDown0', down)
                ch:Subscribe('SystemSetUIGetMouseButtonDown0', down)   -- the same function is kept once
                ch:Subscribe('score', function(a, b) score = a .. b end)");
            // First pass: one press raises got to 1, because the duplicate subscription is kept
            // once, and the listener is then removed. Second pass: the press reaches no listener,
            // so got stays 1, and removing an already removed listener must not fail.
            for (int i = 0; i < 2; i++)
            {
                InputHost.SetMouseButton(0, true);
                TestEngine.Frames(2);
                InputHost.SetMouseButton(0, false);
                TestEngine.Frames(2);
                lm.DoSttring("CS.InputManager.Instance.LuaPublicSubscribeSystem:RemoveLitener('SystemSetUIGetMouseButtonDown0', down)");
            }
            // Publish from C# hands "x" and 5 to the Lua handler, where .. turns the number into
            // text and gives "x5".
            InputManager.Instance.LuaPublicSubscribeSystem.Publish("score", "x", 5);
            Assert.Equal(1, lm.GetLuaVariable<int>("got"));
            Assert.Equal("x5", lm.GetLuaVariable<string>("score"));
        }

        [Fact]
        public void LuaManagerCallsReachLua()
        {
            LuaManager lm = Boot();
            // CallFunction hands its arguments to Lua as a C# array, so args[0] is zero-based and
            // args.Length is its count: 3 + 2 gives Probe.seen = 5.
            lm.DoSttring(@"Probe = {n = 7}
                function Probe.Set(args) Probe.seen = args[0] + args.Length end
                function Probe.Str(s) Probe.s = s .. '!' end
                function Probe.Bad() error('bad call') end
                local json = require('rapidjson')   -- LuaManager's builtin
                Probe.json = json.decode(json.encode({a = {1, 'x'}})).a[2]");
            lm.CallFunction("Probe.Set", 3, 4);
            lm.CallFunctionStr("Probe.Str", "hi");
            // A dotted name that resolves to no function is expected to pass without an exception,
            // unlike Probe.Bad, which raises a Lua error that surfaces as a LuaException.
            lm.CallFunction("Missing.Function", 1);
            Assert.Equal(5, lm.GetLuaVariable<int>("Probe.seen"));
            Assert.Equal("hi!", lm.GetLuaVariable<string>("Probe.s"));
            Assert.Equal(7, lm.GetLuaVariable<int>("Probe.n"));
            Assert.Equal("x", lm.GetLuaVariable<string>("Probe.json"));
            Assert.Throws<LuaException>(() => lm.CallFunction("Probe.Bad"));
            // A Lua error raised by DoSttring is expected to surface as a LuaException whose
            // message carries the error text.
            Assert.Contains("boom", Assert.Throws<LuaException>(() => lm.DoSttring("error('boom')")).Message);
        }

        [Fact]
        public void LuaScreenCallsItsLuaTableByObjectName()
        {
            LuaManager lm = Boot();
            // The global table is named after the GameObject that will carry LuaBaseUI, which is
            // how the component finds its Lua functions.
            lm.DoSttring(@"Shop = {log = ''}
                function Shop.Awake(args) Shop.log = Shop.log .. 'A' .. args[0].name end
                function Shop.Start(args) Shop.log = Shop.log .. 'S' end
                function Shop.Update(go) if not Shop.u then Shop.u = true Shop.log = Shop.log .. 'U' .. go.name end end
                function Shop.OnDestroy(args) Shop.log = Shop.log .. 'D' end");
            GameObject ui = new GameObject("Shop");
            ui.AddComponent<LuaBaseUI>();
            // Two frames run Awake, which gets the GameObject as args[0], then Start, then Update;
            // Shop.u limits Update's log entry to once.
            TestEngine.Frames(2);
            Object.Destroy(ui);
            TestEngine.Frames(1);
            // Traced log: 'A' plus 'Shop' from Awake, 'S' from Start, 'U' plus 'Shop' from the
            // first Update, and 'D' from OnDestroy.
            Assert.Equal("AShopSUShopD", lm.GetLuaVariable<string>("Shop.log"));
            // After destruction, nothing is expected to remain registered under the object name
            // with the "Lua" key.
            Assert.Null(Singleton<AdapterPublicSubscribeSystem>.Instance.Get("Shop", "Lua"));
        }

        [Fact]
        public void LuaControllerRoutesRepliesToLuaHandlers()
        {
            LuaManager lm = Boot();
            GameObject net = new GameObject("net");
            SocketEventHandle socket = net.AddComponent<SocketEventHandle>();
            HttpEventHandle http = net.AddComponent<HttpEventHandle>();
            lm.DoSttring(@"
                local c = CS.LuaController.instance()
                c:AddGateServerListener(91001, function(msg) sock = msg end)
                c:AddHttpServerListener('Status', function(msg, url) web = msg .. ' ' .. url end)");
            // Replies are placed straight into the handlers' queues, with no network involved, so
            // a single frame that drains them triggers the Lua listeners.
            socket._ClientResponseQueue.Enqueue(new ClientResponse { headCode = 91001, message = "{\"a\":1}" });
            // HttpEasePost hands a reply whose Status is not 100 to the "Status" handler, the url in httpUrl2.
            http._ClientResponseQueue.Enqueue(new ClientResponse { httpUrl = "Status", httpUrl2 = "http://127.0.0.1/login", message = "ok" });
            TestEngine.Frames(1);
            Assert.Equal("{\"a\":1}", lm.GetLuaVariable<string>("sock"));
            Assert.Equal("ok http://127.0.0.1/login", lm.GetLuaVariable<string>("web"));
        }
    }
}
