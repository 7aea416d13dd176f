using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class EngineTests
    {
        class Probe : MonoBehaviour
        {
            public List<string> calls = new List<string>();
            void Awake() { calls.Add("Awake"); }
            void OnEnable() { calls.Add("OnEnable"); }
            IEnumerator Start() { calls.Add("Start"); yield return new WaitForSeconds(0.5f); calls.Add("Waited"); }
            void Update() { if (!calls.Contains("Update")) calls.Add("Update"); }
            void OnDisable() { calls.Add("OnDisable"); }
            void OnDestroy() { calls.Add("OnDestroy"); }
        }

        [Fact]
        public void LifecycleRunsInUnityOrder()
        {
            TestEngine.Reset();
            Probe p = new GameObject("probe").AddComponent<Probe>();
            Assert.Equal(new[] { "Awake", "OnEnable" }, p.calls);
            TestEngine.Frames(1);
            Assert.Equal(new[] { "Awake", "OnEnable", "Start", "Update" }, p.calls);
            TestEngine.Seconds(0.6f);
            Assert.Contains("Waited", p.calls);
            Object.Destroy(p.gameObject);
            Assert.True(p.gameObject != null);
            TestEngine.Frames(1);
            Assert.True(p.gameObject == null);
            Assert.Equal(new[] { "OnDisable", "OnDestroy" }, p.calls.GetRange(p.calls.Count - 2, 2));
        }
    }
}
