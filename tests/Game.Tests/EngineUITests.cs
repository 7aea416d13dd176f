using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class EngineUITests
    {
        static PointerEventData Click() => new PointerEventData(EventSystem.current);

        [Fact]
        public void ButtonClickRunsOnClickOnlyWhenInteractable()
        {
            TestEngine.Reset();
            new GameObject("EventSystem", typeof(EventSystem));
            Button button = new GameObject("Button", typeof(Image), typeof(Button)).GetComponent<Button>();
            int clicks = 0;
            button.onClick.AddListener(() => clicks++);
            Assert.True(ExecuteEvents.Execute(button.gameObject, Click(), ExecuteEvents.pointerClickHandler));
            Assert.Equal(1, clicks);
            button.interactable = false;
            ExecuteEvents.Execute(button.gameObject, Click(), ExecuteEvents.pointerClickHandler);
            button.interactable = true;
            button.enabled = false;
            Assert.False(ExecuteEvents.Execute(button.gameObject, Click(), ExecuteEvents.pointerClickHandler));
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void TogglesInAGroupTurnEachOtherOff()
        {
            TestEngine.Reset();
            ToggleGroup group = new GameObject("Group").AddComponent<ToggleGroup>();
            List<string> changes = new List<string>();
            Toggle[] toggles = new Toggle[3];
            for (int i = 0; i < 3; i++)
            {
                toggles[i] = new GameObject("T" + i).AddComponent<Toggle>();
                toggles[i].transform.SetParent(group.transform);
                toggles[i].group = group;
                string name = toggles[i].name;
                toggles[i].onValueChanged.AddListener(on => changes.Add(name + "=" + on));
            }
            TestEngine.Frames(1);
            Assert.Equal(new[] { "T0=True" }, changes);
            ExecuteEvents.Execute(toggles[2].gameObject, Click(), ExecuteEvents.pointerClickHandler);
            Assert.Equal(new[] { "T0=True", "T0=False", "T2=True" }, changes);
            Assert.Equal(new[] { toggles[2] }, group.ActiveToggles());
            // The last one on stays on unless the group allows none.
            toggles[2].isOn = false;
            Assert.True(toggles[2].isOn);
            group.allowSwitchOff = true;
            group.SetAllTogglesOff();
            Assert.False(group.AnyTogglesOn());
        }

        [Fact]
        public void ScrollRectDragMovesContentAndReportsPosition()
        {
            TestEngine.Reset();
            ScrollRect scroll = new GameObject("View", typeof(RectTransform)).AddComponent<ScrollRect>();
            RectTransform content = new GameObject("Content", typeof(RectTransform)).GetComponent<RectTransform>();
            content.SetParent(scroll.transform, false);
            content.sizeDelta = new Vector2(100f, 300f);
            scroll.content = content;
            scroll.horizontal = false;
            List<Vector2> reported = new List<Vector2>();
            scroll.onValueChanged.AddListener(reported.Add);
            Assert.Equal(0.5f, scroll.verticalNormalizedPosition, 3);
            PointerEventData drag = new PointerEventData(null) { position = Vector2.zero };
            ExecuteEvents.Execute(scroll.gameObject, drag, ExecuteEvents.beginDragHandler);
            drag.position = new Vector2(30f, 100f);
            ExecuteEvents.Execute(scroll.gameObject, drag, ExecuteEvents.dragHandler);
            ExecuteEvents.Execute(scroll.gameObject, drag, ExecuteEvents.endDragHandler);
            Assert.Equal(new Vector2(0f, 100f), content.anchoredPosition);
            TestEngine.Frames(1);
            Assert.Equal(0f, reported[reported.Count - 1].y, 3);
            // Past the end, an elastic view springs back to its edge.
            scroll.verticalNormalizedPosition = 1f;
            Assert.Equal(-100f, content.anchoredPosition.y, 3);
            content.anchoredPosition = new Vector2(0f, -200f);
            TestEngine.Seconds(1f);
            Assert.Equal(-100f, content.anchoredPosition.y, 1);
        }
    }
}
