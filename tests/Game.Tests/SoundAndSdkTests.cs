/*
 * Checks sound, particle effects, analytics events, the payment callback to Lua, vibration,
 * screenshots, file I/O, byte coding of bundles and config loading against the test host. Asset
 * tests go through Bundles, which resets the engine, writes one zip per id into the data folder's
 * assets directory, points LoaderManager.baseAssetURL there and registers the ids with
 * ResourceManager. The code under test loads these asynchronously, so each test runs frames with
 * TestEngine.Frames, Seconds or Until before it asserts.
 */
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SoundAndSdkTests
    {
        // Each id a bundle holding one entry (named id + ext), registered as the register JSON would.
        static void Bundles(string ext, string content, params string[] ids)
        {
            // Reset comes first because it clears ResourceManager's registered resources and picks
            // a new DataFolder, so the directory below is built inside this test's own folder.
            TestEngine.Reset();
            ResourceManager.Init();
            // dir + id below joins by plain concatenation, so dir must end in a slash.
            string dir = Path.Combine(EngineHost.DataFolder, "assets") + "/", json = "";
            Directory.CreateDirectory(dir);
            LoaderManager.baseAssetURL = dir;
            foreach (string id in ids)
            {
                // The zip file is named by the bare id while its single entry is id + ext; for
                // example, id boom with ext .ogg gives the file assets/boom holding the entry
                // boom.ogg.
                using (var zip = ZipFile.Open(dir + id, ZipArchiveMode.Create))
                using (var w = new StreamWriter(zip.CreateEntry(id + ext).Open())) w.Write(content);
                // Builds the comma-separated register entries, with path equal to id so it names
                // the zip just written; two ids give two objects joined by one comma, and the
                // array brackets are added at registration.
                json += (json == "" ? "" : ",") + "{\"id\":\"" + id + "\",\"path\":\"" + id + "\",\"type\":2}";
            }
            // Registers every id in one call, after all their zips exist on disk.
            ResourceManager.init(new JSONInfo("reg", "reg", 1, "reg") { jsonText = "[" + json + "]" });
        }

        // The game's SoundManager, as GameMain adds it.
        static SoundManager Sounds(params string[] ids)
        {
            // The entry holds the literal text ogg, not real audio; the assertions check only clip
            // names and play state.
            Bundles(".ogg", "ogg", ids);
            // The object is created after Bundles, since Bundles' Reset would otherwise leave it
            // behind with the old scene.
            return new GameObject("GameMain").AddComponent<SoundManager>();
        }

        /// <summary>
        /// Fails through Assert if done is still false once TestEngine.Until's frame budget, 3000
        /// frames by default, has run out.
        /// </summary>
        static void Until(Func<bool> done) => TestEngine.Until(done);

        [Fact]
        public void PlaySoundPlaysTheBundlesClipGivesTheInfoBackAndObeysMute()
        {
            SoundManager sound = Sounds("boom");
            SoundInfo first = sound.PlaySound("boom");   // plays once its bundle has loaded
            // Polls until both the source and its clip exist, since the first play waits on the
            // asynchronous bundle load.
            Until(() => first.mAudioSource != null && first.mAudioSource.clip != null);
            Assert.Equal("boom", first.mAudioSource.clip.name);
            Assert.True(first.IsPlaying() && !first.UsingFakeGameObject && first.mAudioSource.gameObject.activeSelf);
            TestEngine.Frames(1);
            Assert.True(first.mAudioSource != null);   // kept its object
            SoundInfo second = sound.PlaySound("boom");   // from the loaded template, at once
            // The second play is cloned from a template, hence the (Clone) suffix, while the first
            // play's clip is named plain boom.
            Assert.Equal("boom(Clone)", second.mAudioSource.clip.name);
            Assert.True(second.mAudioSource.isPlaying);
            // CheckInfoStatus reads false while the sound plays; after 0.3 s of simulated time it
            // reads true and mAudioSource is null.
            Assert.False(sound.CheckInfoStatus(second));
            TestEngine.Seconds(0.3f);
            Assert.True(sound.CheckInfoStatus(second));   // back in the pool once it has ended
            Assert.Null(second.mAudioSource);

            // Setting mSoundMute affects later plays: the info returned after it reports Mute once
            // a frame has run.
            sound.mSoundMute = true;
            SoundInfo muted = sound.PlaySound("boom");
            TestEngine.Frames(1);
            Assert.True(muted.Mute);
        }

        [Fact]
        public void PlayMusicSwitchesTheMusic()
        {
            SoundManager sound = Sounds("bgm1", "bgm2");
            sound.PlayMusic("bgm1");
            // Music plays through the shared mSceneAudioSource, whose clip name carries the
            // (Clone) suffix.
            Until(() => sound.mSceneAudioSource.clip != null);
            Assert.Equal("bgm1(Clone)", sound.mSceneAudioSource.clip.name);
            sound.PlayMusic("bgm2");
            sound.PlayMusic("bgm1");   // back before bgm2 has loaded: bgm1's bundle is in memory
            // Waits until bgm2's load has finished and then two more frames, to show that the late
            // bgm2 does not replace bgm1, which was asked for last.
            Until(() => ResourceManager.getInfoById("bgm2").isLoaded);
            TestEngine.Frames(2);
            Assert.Equal("bgm1(Clone)", sound.mSceneAudioSource.clip.name);
            // Asking for bgm2 again now that it is loaded switches the clip, and CurrentMusicName
            // reports the bare id.
            sound.PlayMusic("bgm2");
            Until(() => sound.mSceneAudioSource.clip.name == "bgm2(Clone)");
            Assert.Equal("bgm2", sound.CurrentMusicName);
        }

        [Fact]
        public void ParticleEffectPlaysUnderItsParentAndGoesWhenItStops()
        {
            // The prefab entry is JSON text describing one ParticleSystem component; the bundle id
            // is lower case while PlayParticleEffect is called with FishJumpEff, and the effect is
            // still expected to load.
            Bundles(".prefab", "{\"components\":[{\"type\":\"ParticleSystem\"}]}", "fishjumpeff");
            GameObject fish = new GameObject("fish");
            bool ended = false;
            EffectManager.PlayParticleEffect("FishJumpEff", fish, false, () => ended = true);
            Until(() => fish.transform.childCount == 1);
            ParticleSystem particles = fish.transform.GetChild(0).GetComponent<ParticleSystem>();
            Assert.True(particles.isPlaying);
            TestEngine.Frames(1);
            // One frame after start the system still plays, so the callback has not fired.
            Assert.False(ended);
            particles.Stop();   // a looping system (the default) plays until stopped
            TestEngine.Frames(1);
            // The callback fires on the frame after Stop, and the effect's child object is gone
            // one frame later.
            Assert.True(ended);
            TestEngine.Frames(1);
            Assert.Equal(0, fish.transform.childCount);
        }

        [Fact]
        public void SendEventRecordsTheUmengEvent()
        {
            TestEngine.Reset();
            // RecordedEvents is a static list, so it is cleared after Reset so that only this
            // test's event is counted.
            Umeng.Analytics.RecordedEvents.Clear();
            // The first argument holds comma-separated key#value pairs: level#3,mode#jump must
            // arrive as the values 3 and jump under the keys level and mode, recorded under the
            // event id LevelEnd.
            HippoManager.sendEvent("level#3,mode#jump", "LevelEnd");
            var e = Assert.Single(Umeng.Analytics.RecordedEvents);
            Assert.Equal("LevelEnd", e.Key);
            Assert.Equal("3", e.Value["level"]);
            Assert.Equal("jump", e.Value["mode"]);
        }

        [Fact]
        public void QuickPayReportsFailureToLua()
        {
            TestEngine.Reset();
            LuaManager lua = new GameObject("LuaManager").AddComponent<LuaManager>();
            lua.DoFile("GameMain");
            // Replaces GameHelper after GameMain has run with a stub whose QuickPayResult stores
            // its arguments in the global payResult, so the call from C# can be read back.
            lua.luaEnv.DoString("GameHelper = { QuickPayResult = function(args) payResult = args end }");
            QuickManager quick = new GameObject("QuickManager").AddComponent<QuickManager>();
            TestEngine.Frames(1);
            quick.onPay("g1", "gold", "100 gold", 6, "order1", "r1", "1", "", "fish", "0", "s1", "0");
            TestEngine.Frames(1);   // the SDK answers on a later frame
            object[] got = lua.luaEnv.Global.Get<object[]>("payResult");
            // The first argument Lua receives for this pay call is expected to be 2.
            Assert.Equal(2, Convert.ToInt32(got[0]));
        }

        [Fact]
        public void ZhenDongVibratesOnTheChannelUnlessTurnedOff()
        {
            TestEngine.Reset();
            new GameObject("GameMain").AddComponent<ZhenDong>();
            TestEngine.Reset();   // a new scene's ZhenDong takes the channel over from the old one's
            // Cleared after the second Reset so that only publishes from the new scene's ZhenDong
            // count.
            Taptic.Recorded.Clear();
            new GameObject("GameMain").AddComponent<ZhenDong>();
            TestEngine.Frames(1);
            var channel = (CSPublicSubscribeSystem)AdapterPublicSubscribeSystem.Instance.Get("ZhenDong", "CS");
            channel.Publish("SmallZhenDong");
            // With zhengDongKey at -1 the second publish records nothing, so only the Medium entry
            // from the first publish is expected.
            PlayerPrefs.SetInt("zhengDongKey", -1);
            channel.Publish("SmallZhenDong");
            Assert.Equal(new[] { "Medium" }, Taptic.Recorded);
        }

        [Fact]
        public void ScreenShotWritesItsFile()
        {
            TestEngine.Reset();
            Loom.Initialize();
            new GameObject("CoroutineController").AddComponent<CoroutineController>();
            ScreenShot.CommonCaptureScreenshot();
            // Three frames are run after the capture before exactly one ShotZM6Share*.png is
            // expected in persistentDataPath.
            TestEngine.Frames(3);
            Assert.Single(Directory.GetFiles(Application.persistentDataPath, "ShotZM6Share*.png"));
        }

        [Fact]
        public void SystemFileIOWritesReadsAndDeletes()
        {
            TestEngine.Reset();
            SystemFileIO.WriteFileContents("save/slot.txt", "a");
            // The third argument true appends, so a then b read back as ab; after DeleteFile, a
            // read returns null.
            SystemFileIO.WriteFileContents("save/slot.txt", "b", true);
            Assert.Equal("ab", SystemFileIO.ReadFileContents("save/slot.txt"));
            SystemFileIO.DeleteFile("save/slot.txt");
            Assert.Null(SystemFileIO.ReadFileContents("save/slot.txt"));
        }

        [Fact]
        public void BundleXorRoundTrips()
        {
            byte[] plain = { 0, 1, 192, 255 };
            // Clone keeps plain unchanged in case the method codes the array in place; applying
            // the method twice must give back the input.
            byte[] coded = Hippo.RunTimeEncrypt.EncyptOrDesAssetBunlde((byte[])plain.Clone());
            Assert.NotEqual(plain, coded);
            Assert.Equal(plain, Hippo.RunTimeEncrypt.EncyptOrDesAssetBunlde(coded));
            // AssetTool: the same buffer written twice reads back plain twice
            string path = Path.Combine(EngineHost.DataFolder, "xor.bin");
            // Two 4-byte writes through AssetTool, read back as 8 bytes in one call, must equal
            // the plain bytes twice.
            using (var w = new AssetTool(path, FileMode.Create)) { w.Write(plain, 0, 4); w.Write(plain, 0, 4); }
            byte[] back = new byte[8];
            using (var r = new AssetTool(path, FileMode.Open)) r.Read(back, 0, 8);
            Assert.Equal(new byte[] { 0, 1, 192, 255, 0, 1, 192, 255 }, back);
        }

        [Fact]
        public void DataManagerLoadsAConfigTable()
        {
            TestEngine.Reset();
            ResourceManager.Init();
            string dir = Path.Combine(EngineHost.DataFolder, "assets") + "/";
            Directory.CreateDirectory(dir + "config");
            // Unlike Bundles, the config is a plain JSON file at assets/config/item.json, with no
            // zip and no register call.
            File.WriteAllText(dir + "config/item.json", "[{\"id\":1}]");
            LoaderManager.baseAssetURL = dir;
            DataManager data = new DataManager();
            bool done = false;
            data.onConfigLoadComplete = () => done = true;
            data.AddConfigResource("item");
            data.load();
            Until(() => done);
            Assert.Equal("[{\"id\":1}]", ((JSONInfo)data.getStringByConfigId("item")).jsonText);
            // An id never added through AddConfigResource gives null.
            Assert.Null(data.getStringByConfigId("shop"));
        }
    }
}
