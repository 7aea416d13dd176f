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
            public GameObject child;
            void Awake() { calls.Add("Awake"); }
            void OnEnable() { calls.Add("OnEnable"); }
            IEnumerator Start() { calls.Add("Start"); yield return new WaitForSeconds(0.5f); calls.Add("Waited"); }
            void Update() { if (!calls.Contains("Update")) calls.Add("Update"); }
            void OnDisable() { calls.Add("OnDisable"); }
            void OnDestroy() { calls.Add("OnDestroy"); }
        }

        class Base : MonoBehaviour
        {
            public int baseAwakes;
            void Awake() { baseAwakes++; }
        }

        class Derived : Base
        {
            public int derivedAwakes;
            void Awake() { derivedAwakes++; }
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

        [Fact]
        public void OnlyTheMostDerivedMessageRunsAndInactiveObjectsWaitForAwake()
        {
            TestEngine.Reset();
            GameObject go = new GameObject("d");
            go.SetActive(false);
            Derived d = go.AddComponent<Derived>();
            Assert.Equal(0, d.derivedAwakes);
            go.SetActive(true);
            Assert.Equal(1, d.derivedAwakes);
            Assert.Equal(0, d.baseAwakes);
        }

        [Fact]
        public void InstantiateCopiesFieldsAndPointsReferencesAtTheCopies()
        {
            TestEngine.Reset();
            GameObject go = new GameObject("original");
            GameObject child = new GameObject("child");
            child.transform.SetParent(go.transform);
            Probe p = go.AddComponent<Probe>();
            p.child = child;
            Probe copy = Object.Instantiate(p);
            Assert.Equal("original(Clone)", copy.name);
            Assert.NotSame(child, copy.child);
            Assert.Same(copy.transform.GetChild(0).gameObject, copy.child);
            Assert.Equal(new[] { "Awake", "OnEnable" }, copy.calls.GetRange(copy.calls.Count - 2, 2));
        }
    }
}
