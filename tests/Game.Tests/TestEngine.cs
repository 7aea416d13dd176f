using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    // Plays the host's part for a test: a fresh scene, a data folder of its own, a fixed frame time.
    public static class TestEngine
    {
        public static readonly string RepoRoot = FindRoot();

        static string FindRoot()
        {
            for (string d = AppContext.BaseDirectory; d != null; d = Path.GetDirectoryName(d))
                if (File.Exists(Path.Combine(d, "Game.sln"))) return d;
            throw new InvalidOperationException("Game.sln not found above " + AppContext.BaseDirectory);
        }

        public static void Reset()
        {
            EngineHost.Reset();
            System.Threading.ThreadPool.SetMinThreads(8, 8);   // socket and file callbacks need pool threads while a test waits on its own
            // As in a fresh process: the loader singleton forgets the loads whose loader objects went with the last scene.
            var instance = typeof(LoaderManager).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            instance.SetValue(null, null);
            instance.SetValue(null, new LoaderManager());
            // Dispatcher forgets the listeners of the last scene's objects (GameMain's InitResourseConfig), and
            // ResourceManager the registered resources (a load that the last scene left under way would never end).
            Forget(typeof(Dispatcher), "listeners");
            Forget(typeof(ResourceManager), "resourceNameMap");
            Forget(typeof(ResourceManager), "resBags");
            EngineHost.DataFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            EngineHost.ResourcesFolder = Path.Combine(RepoRoot, "Resources");
            EngineHost.StreamingAssetsFolder = null;
            EngineHost.FrameTime = 1f / 60f;
            EngineHost.InternetReachability = NetworkReachability.NotReachable;
        }

        static void Forget(Type type, string field) =>
            ((System.Collections.IDictionary)type.GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Clear();

        public static void Frames(int n) => EngineHost.Run(n);

        // Runs frames, resting sleepMs between them for the work that other threads do, until done or out of frames.
        public static void Until(Func<bool> done, int frames = 3000, int sleepMs = 1)
        {
            for (int i = 0; i < frames && !done(); i++) { Frames(1); System.Threading.Thread.Sleep(sleepMs); }
            Assert.True(done());
        }
        public static void Seconds(float s) => EngineHost.RunFor(s);
    }
}
