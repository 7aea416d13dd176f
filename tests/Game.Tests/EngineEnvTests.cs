using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class EngineEnvTests
    {
        class Config
        {
            public Vector3 pos;
            public int[] ids;
            public Transform owner;
            public Config(int unused) { ids = new[] { unused }; }
        }

        [Fact]
        public void PlayerPrefsSurviveSwitchingTheDataFolderAway()
        {
            TestEngine.Reset();
            string first = EngineHost.DataFolder;
            PlayerPrefs.SetInt("UnlockLevelIndex", 7);
            PlayerPrefs.SetString("name", "fish");

            EngineHost.DataFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            Assert.False(PlayerPrefs.HasKey("UnlockLevelIndex"));

            EngineHost.DataFolder = first;
            Assert.Equal(7, PlayerPrefs.GetInt("UnlockLevelIndex"));
            Assert.Equal(0f, PlayerPrefs.GetFloat("name"));
            Assert.Equal("fish", PlayerPrefs.GetString("name"));
        }

        [Fact]
        public void JsonUtilityFillsAnObjectWithoutAParameterlessConstructor()
        {
            string json = JsonUtility.ToJson(new Config(3) { pos = new Vector3(1f, 2f, 3f) });
            Assert.Equal("{\"pos\":{\"x\":1.0,\"y\":2.0,\"z\":3.0},\"ids\":[3]}", json);

            Config back = JsonUtility.FromJson<Config>("{\"pos\":{\"x\":4,\"y\":5,\"z\":6},\"ids\":[8,9]}");
            Assert.Equal(new Vector3(4f, 5f, 6f), back.pos);
            Assert.Equal(new[] { 8, 9 }, back.ids);
        }

        [Fact]
        public void APressShowsAsDownForExactlyOneFrame()
        {
            TestEngine.Reset();
            InputHost.SetMouseButton(0, true);
            Assert.False(Input.GetMouseButton(0));
            TestEngine.Frames(1);
            Assert.True(Input.GetMouseButtonDown(0) && Input.GetKey(KeyCode.Mouse0));
            TestEngine.Frames(1);
            Assert.False(Input.GetMouseButtonDown(0));
            Assert.True(Input.GetMouseButton(0));
            InputHost.SetMouseButton(0, false);
            TestEngine.Frames(1);
            Assert.True(Input.GetMouseButtonUp(0) && !Input.GetMouseButton(0));
            TestEngine.Frames(1);
            Assert.False(Input.GetMouseButtonUp(0));
        }
    }
}
