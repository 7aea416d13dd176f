/*
 * Tests the resource-loading layer: a JSON register, loads through LoaderManager and ResourceBag,
 * and the ObjectCachePool and Caller helpers. For most tests, Serve writes each entry into an
 * assets folder and gives ResourceManager a register listing them. Tests then request ids, step
 * the engine with Until until callbacks arrive, and check the loaded info objects by type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ResourceTests
    {
        // Serves the test's files from a temporary folder and registers them as the register JSON would.
        static string Serve(params string[] entries)
        {
            TestEngine.Reset();
            ResourceManager.Init();
            string dir = Path.Combine(EngineHost.DataFolder, "assets") + "/";
            Directory.CreateDirectory(dir);
            LoaderManager.baseAssetURL = dir;
            // A random 8-character tag is appended to each file name and id, so ids never collide
            // with files left by earlier tests or runs.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var json = new List<string>();
            foreach (string e in entries)   // "id:type[:content]", no content = missing file
            {
                // Split with a count of 3 keeps content that contains ':' whole. For example,
                // a:1:{"k":1} splits into a, 1 and {"k":1}.
                string[] p = e.Split(':', 3);
                // Type 2 content goes into a zip archive holding one entry, x.txt, which the bag
                // test later reads back as the asset x.
                if (p.Length > 2 && p[1] == "2")
                    using (var zip = ZipFile.Open(dir + p[0] + tag, ZipArchiveMode.Create))
                    using (var w = new StreamWriter(zip.CreateEntry("x.txt").Open())) w.Write(p[2]);
                else if (p.Length > 2) File.WriteAllText(dir + p[0] + tag, p[2]);
                // Entries without content are still registered, which gives an id whose file does
                // not exist.
                json.Add("{\"id\":\"" + p[0] + tag + "\",\"path\":\"" + p[0] + tag + "\",\"type\":" + p[1] + "}");
            }
            // The register is passed in with its jsonText already set, so no load is needed for
            // it.
            ResourceManager.init(new JSONInfo("reg", "reg", 1, "reg") { jsonText = "[" + string.Join(",", json) + "]" });
            return tag;
        }

        static void Until(Func<bool> done) => TestEngine.Until(done);

        [Fact]
        public void BagCompletesWithEveryTypeAndWhenOneFails()
        {
            // Type 1 loads as JSONInfo, 3 as BytesInfo and 2 as AssetBundleInfo, as the casts
            // below show; "gone" is registered with no file.
            string t = Serve("a:1:{\"k\":1}", "b:3:xyz", "c:2:inside", "gone:2");
            ResourceBag bag = new ResourceBag(), failing = new ResourceBag();
            int done = 0, failingDone = 0;
            bag.mLoadedCompleteHandler += b => done++;
            failing.mLoadedCompleteHandler += b => failingDone++;
            bag.addResource(new List<string> { "a" + t, "b" + t, "c" + t }, 1);
            // CreateEnd follows every addResource call, so the completion handler fires only after
            // the bag holds all its ids.
            bag.CreateEnd();
            Until(() => done == 1);
            failing.addResource("a" + t, 1);   // loaded already: the failure is the bag's last event
            failing.addResource("gone" + t, 1);
            failing.CreateEnd();
            Until(() => failingDone == 1);
            Assert.Equal("{\"k\":1}", ((JSONInfo)bag.getResource("a" + t)).jsonText);
            Assert.Equal("xyz", System.Text.Encoding.UTF8.GetString(((BytesInfo)bag.getResource("b" + t)).bytes));
            Assert.Equal("inside", ((AssetBundleInfo)bag.getResource("c" + t)).assetBundle.LoadAsset<TextAsset>("x").text);
            // The failing bag records an error info for the missing id and still raises its
            // completion once.
            Assert.NotNull(failing.getErrorResourceInfo("gone" + t));
            Assert.False(ResourceManager.getInfoById("gone" + t).isLoading);   // a later request loads it again
        }

        [Fact]
        public void RequestsPastMaxQueueWaitAndRunAsLoadersFinish()
        {
            string t = Serve("q1:3:1", "q2:3:2", "q3:3:3", "q4:3:4");
            LoaderManager manager = LoaderManager.instance();
            // With a limit of 2, the four requests create only two loaders, and q3 and q4 wait.
            manager.maxQueue = 2;
            int started = manager.loaders.Count;
            var loaded = new List<string>();
            foreach (string id in new[] { "q1", "q2", "q3", "q4" })
                manager.load(id + t, info => loaded.Add(info.id), 1);
            Assert.Equal(started + 2, manager.loaders.Count);
            // A queued id is already marked as loading, and no callback has run yet because no
            // frame has passed.
            Assert.True(ResourceManager.getInfoById("q4" + t).isLoading && loaded.Count == 0);
            Until(() => loaded.Count == 4);
            // LoaderManager is a shared instance, so the limit is raised again and later tests are
            // not capped at two.
            manager.maxQueue = 10;
            Assert.Equal(started, manager.loaders.Count);   // each finished loader has left the list
        }

        [Fact]
        public void SecondRequestForALoadedIdIsServedFromMemory()
        {
            string t = Serve("m:3:once");
            ResourceInfo first = null, second = null;
            LoaderManager.instance().load("m" + t, info => first = info, 1);
            Until(() => first != null);
            // Deleting the file means the second request can only be served from memory.
            File.Delete(LoaderManager.baseAssetURL + "m" + t);
            LoaderManager.instance().load("m" + t, info => second = info, 1);
            Assert.Same(first, second);   // at once, without a frame
            // The reference count is still 1 after the second request.
            Assert.Equal(1, second.getReference());
            // An id missing from the register makes load return null instead of starting a loader.
            Assert.Null(LoaderManager.instance().load("unregistered" + t, info => { }, 1));
        }

        [Fact]
        public void ShippedRegisterLoadsFromTheAssetServerSetting()
        {
            TestEngine.Reset();
            ResourceManager.Init();
            Environment.SetEnvironmentVariable("GAME_ASSET_URL", Path.Combine(TestEngine.RepoRoot, "content") + "/");
            LoaderManager.baseAssetURL = GameContext.baseAssetURL;   // as GameMain.Awake and initConfig do
            // Cleared right after the read, so no other test sees the override; the string already
            // copied into baseAssetURL stays.
            Environment.SetEnvironmentVariable("GAME_ASSET_URL", null);
            ResourceBag bag = new ResourceBag();
            bool done = false;
            // The register itself is fetched as a JSONInfo through a bag, from the URL that
            // GameContext derives.
            bag.addResource(new JSONInfo("Q_AssetRegisterData", "Q_AssetRegisterData", 1, GameContext.assetRegisterURL), 1);
            bag.mLoadedCompleteHandler += b => done = true;
            bag.CreateEnd();
            Until(() => done);
            ResourceManager.init((JSONInfo)bag.getResource("Q_AssetRegisterData"));
            Assert.Equal("numentabc", ResourceManager.getInfoById<AssetBundleInfo>("numentabc").path);
        }

        [Fact]
        public void CachePoolRefusesWhenFullHitsOnceAndReleasesTheRest()
        {
            var released = new List<object>();
            var releaser = new ObjectCachePool.CacheReleaser();
            releaser.RegisterRelease(released.Add);
            // The assertions show 2 objects allowed per key and 3 in total: two a's fit and a
            // third is refused; b brings the total to 3, so c is refused.
            var pool = new ObjectCachePool(releaser, 2, 3);
            object a1 = new object(), a2 = new object(), b = new object();
            Assert.True(pool.AddCache("a", a1));
            Assert.True(pool.AddCache("a", a2));
            Assert.False(pool.AddCache("a", new object()));   // full for one key
            Assert.True(pool.AddCache("b", b));
            Assert.False(pool.AddCache("c", new object()));   // full in all
            Assert.Same(b, pool.TryHitCache("b"));
            // A hit takes the object out of the pool, so the same key misses right after.
            Assert.Null(pool.TryHitCache("b"));
            pool.ClearAllCache();
            // The pool releases what it still holds, a2 then a1, the reverse of insertion order; b
            // was already taken out by the hit.
            Assert.Equal(new[] { a2, a1 }, released);
            Assert.Null(pool.TryHitCache("a"));
        }

        [Fact]
        public void CallerSkipsNullCallbacksAndForgetsRemovedKeys()
        {
            var caller = new Caller();
            var got = new List<ResourceInfo>();
            var info = new ResourceInfo { id = "x" };
            // A null callback is accepted here and skipped when the key is called.
            caller.addCall("x", null);
            caller.addCall("x", got.Add);
            caller.call("x", info);
            caller.removeAllCall("x");
            // After removeAllCall, calling the key reaches no callback, so got holds info just
            // once.
            caller.call("x", info);
            Assert.Equal(new[] { info }, got);
        }
    }
}
