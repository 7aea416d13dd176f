using System.Collections.Generic;
using UnityEngine;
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
            TimerHeap.DelTimer(9999);
            TestEngine.Seconds(0.55f);
            Assert.Equal(1, once);
            Assert.Equal(3, repeat);
            Assert.Equal(0, deleted);
            TimerHeap.DelTimer(rep);
            TestEngine.Seconds(0.5f);
            Assert.Equal(3, repeat);
        }

        [Fact]
        public void DispatcherCallsListenersOfThatEvent()
        {
            List<string> got = new List<string>();
            Dispatcher.addEventListener("FrameworkTests.A", () => got.Add("A"));
            Dispatcher.dispatchEvent("FrameworkTests.A");
            Dispatcher.dispatchEvent("FrameworkTests.B");
            Dispatcher.dispatchEvent<string>("FrameworkTests.A", "x");
            Assert.Equal(new[] { "A", "A" }, got);
        }

        [Fact]
        public void CSPublishReachesSubscribersUntilRemoved()
        {
            CSPublicSubscribeSystem ps = new CSPublicSubscribeSystem();
            List<object> got = new List<object>();
            object r1 = null;
            r1 = ps.Subscribe("Win", () => { got.Add("win"); ps.RemoveLitener(r1); });
            ps.Subscribe("InitPos", new MyAction<Vector3>(v => got.Add(v.x)));
            ps.Publish("Win");
            ps.Publish("Win");
            ps.Publish("InitPos", new Vector3(2, 0, 0));
            Assert.Equal(new object[] { "win", 2f }, got);
        }
    }
}
