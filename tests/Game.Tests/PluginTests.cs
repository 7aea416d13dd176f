using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class PluginTests
    {
        [Fact]
        public void DOMoveReachesItsEndAfterItsDurationThenCallsOnComplete()
        {
            TestEngine.Reset();
            Transform t = new GameObject("mover").transform;
            bool done = false;
            t.DOMove(new Vector3(4f, 2f, 0f), 0.5f).SetEase(Ease.Linear).OnComplete(() => done = true);
            TestEngine.Seconds(0.25f);
            Assert.False(done);
            Assert.InRange(t.position.x, 1.6f, 2.4f);
            TestEngine.Seconds(0.3f);
            Assert.True(done);
            Assert.Equal(new Vector3(4f, 2f, 0f), t.position);
        }

        [Fact]
        public void YoyoComesBackAndKilledOrDestroyedTweensStopQuietly()
        {
            TestEngine.Reset();
            var errors = new List<string>();
            Application.LogCallback log = (msg, stack, type) => { if (type != LogType.Log) errors.Add(msg); };
            Application.logMessageReceived += log;
            Transform yoyo = new GameObject("yoyo").transform;
            bool done = false;
            yoyo.DOLocalMoveY(1f, 0.5f).SetLoops(2, LoopType.Yoyo).SetEase(Ease.InOutQuad).OnComplete(() => done = true);
            Transform killed = new GameObject("killed").transform;
            Tween kill = killed.DOLocalMoveX(5f, 1f).OnComplete(() => Assert.Fail("killed"));
            GameObject gone = new GameObject("gone");
            gone.transform.DOScale(Vector3.zero, 1f).OnComplete(() => Assert.Fail("destroyed"));
            TestEngine.Seconds(0.5f);
            Assert.InRange(yoyo.localPosition.y, 0.95f, 1f);
            kill.Kill();
            float x = killed.localPosition.x;
            Object.Destroy(gone);
            TestEngine.Seconds(0.6f);
            Application.logMessageReceived -= log;
            Assert.True(done);
            Assert.Equal(0f, yoyo.localPosition.y);
            Assert.Equal(x, killed.localPosition.x);
            Assert.Empty(errors);
        }

        [Fact]
        public void SequenceRunsAppendThenAppendCallback()
        {
            TestEngine.Reset();
            Transform t = new GameObject("seq").transform;
            var seen = new List<float>();
            DOTween.Sequence().Append(t.DOLocalMoveX(3f, 0.3f)).AppendCallback(() => seen.Add(t.localPosition.x));
            TestEngine.Seconds(0.25f);
            Assert.Empty(seen);
            TestEngine.Seconds(0.1f);
            Assert.Equal(new[] { 3f }, seen);
        }

        [Fact]
        public void SpineSetAnimationNamesTheStateAndCompletesOnTheNextUpdate()
        {
            TestEngine.Reset();
            var state = new GameObject("boss").AddComponent<Spine.Unity.SkeletonAnimation>().state;
            var events = new List<string>();
            state.Start += e => events.Add("Start " + e);
            state.Complete += e => events.Add("Complete " + e);
            state.End += e => events.Add("End " + e);
            state.SetAnimation(0, "daiji", true);
            state.SetAnimation(0, "gongji", false);
            Assert.Equal("gongji", state.ToString());
            Assert.Equal(new[] { "Start daiji", "End daiji", "Start gongji" }, events);
            TestEngine.Frames(1);
            Assert.Equal(new[] { "Complete gongji", "End gongji" }, events.GetRange(3, 2));
            Assert.Equal("<none>", state.ToString());
        }

        [Fact]
        public void MsgItemToastRisesThenFadesAndIsDestroyed()
        {
            TestEngine.Reset();
            GameObject go = new GameObject("msg");
            CanvasGroup group = new GameObject("MsgSp").AddComponent<CanvasGroup>();
            group.transform.SetParent(go.transform);
            new GameObject("MsgLabel").AddComponent<UnityEngine.UI.Text>().transform.SetParent(go.transform);
            go.AddComponent<MsgItem>().ShowMsg("saved");
            TestEngine.Seconds(0.65f);
            Assert.Equal(150f, go.transform.localPosition.y, 3);
            TestEngine.Seconds(1f);
            Assert.InRange(group.alpha, 0.4f, 0.6f);
            TestEngine.Seconds(1.1f);
            Assert.True(go == null);
        }

        [Fact]
        public void LoopListViewAsksForTheItemsThatFillItsViewport()
        {
            TestEngine.Reset();
            GameObject view = new GameObject("list", typeof(RectTransform));
            ((RectTransform)view.transform).sizeDelta = new Vector2(100f, 250f);
            var scroll = view.AddComponent<UnityEngine.UI.ScrollRect>();
            scroll.horizontal = false;
            scroll.content = new GameObject("Content", typeof(RectTransform)).GetComponent<RectTransform>();
            scroll.content.SetParent(view.transform);
            LoopListView2 list = view.AddComponent<LoopListView2>();
            var cell = new ItemPrefabConfData { mItemPrefab = new GameObject("Cell", typeof(RectTransform)) };
            typeof(LoopListView2).GetField("mItemPrefabDataList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(list, new List<ItemPrefabConfData> { cell });
            var asked = new List<int>();
            int total = 9;
            list.InitListView(total, (lv, i) => { asked.Add(i); lv.SetListItemCount(total); return lv.NewListViewItem("Cell"); });
            Assert.Equal(new[] { 0, 1, 2 }, asked);
            list.SetListItemCount(total = 1);
            Assert.Equal(new[] { 0, 1, 2, 0 }, asked);
            Assert.Equal(3, scroll.content.childCount);
            Assert.Single(scroll.content.GetComponentsInChildren<LoopListViewItem2>());
        }

        [Fact]
        public void MiniJsonAndFastJsonGivePlainValuesAndRoundTrip()
        {
            const string json = "{\"a\":[1,2.5,\"s\",true,null],\"b\":{\"c\":\"3\"}}";
            var d = (Dictionary<string, object>)MoPubInternal.ThirdParty.MiniJSON.Json.Deserialize(json);
            Assert.Equal(new List<object> { 1L, 2.5, "s", true, null }, d["a"]);
            Assert.Equal("3", ((Dictionary<string, object>)d["b"])["c"]);
            Assert.Equal(json, MoPubInternal.ThirdParty.MiniJSON.Json.Serialize(d));
            Assert.Null(MoPubInternal.ThirdParty.MiniJSON.Json.Deserialize("not json"));
            Assert.IsType<List<object>>(fastJSON.JSON.Parse("[{\"type\":2}]"));
        }
    }
}
