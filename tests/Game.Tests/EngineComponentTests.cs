using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class EngineComponentTests
    {
        static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 1e-3f, expected + " != " + actual);

        [Fact]
        public void OrthographicCameraConvertsScreenAndWorldBothWays()
        {
            TestEngine.Reset();
            Camera cam = new GameObject("cam").AddComponent<Camera>();
            cam.orthographic = true;
            cam.orthographicSize = 5f;
            cam.transform.position = new Vector3(2f, 3f, -10f);
            float halfWidth = 5f * cam.pixelWidth / cam.pixelHeight;
            Near(new Vector3(2f, 3f, 0f), cam.ScreenToWorldPoint(new Vector3(cam.pixelWidth / 2f, cam.pixelHeight / 2f, 10f)));
            Near(new Vector3(2f + halfWidth, 8f, 0f), cam.ViewportToWorldPoint(new Vector3(1f, 1f, 10f)));
            Vector3 screen = new Vector3(100f, 300f, 10f);
            Near(cam.ScreenToViewportPoint(screen), cam.WorldToViewportPoint(cam.ScreenToWorldPoint(screen)));
        }

        [Fact]
        public void MainCameraIsTheFirstEnabledOneTaggedMainCamera()
        {
            TestEngine.Reset();
            new GameObject("ui").AddComponent<Camera>();
            GameObject go = new GameObject("main");
            Camera cam = go.AddComponent<Camera>();
            Assert.Null(Camera.main);
            go.tag = "MainCamera";
            Assert.Same(cam, Camera.main);
            cam.enabled = false;
            Assert.Null(Camera.main);
            Assert.Single(Camera.allCameras);
        }

        [Fact]
        public void AudioSourceStopsPlayingOnceItsBlankClipHasPassed()
        {
            TestEngine.Reset();
            AudioSource source = new GameObject("sound").AddComponent<AudioSource>();
            source.clip = new AudioClip { name = "blank" };
            source.Play();
            Assert.True(source.isPlaying);
            TestEngine.Frames(1);
            Assert.False(source.isPlaying);
            source.loop = true;
            source.Play();
            TestEngine.Frames(3);
            Assert.True(source.isPlaying);
            source.Stop();
            Assert.False(source.isPlaying);
        }
    }
}
