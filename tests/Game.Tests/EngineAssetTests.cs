using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class EngineAssetTests
    {
        class PrefabProbe : MonoBehaviour
        {
            public int count;
            public Vector3 offset;
            public Transform button;
            public List<string> calls = new List<string>();
            void Awake() { calls.Add("Awake"); }
        }

        class WwwProbe : MonoBehaviour
        {
            public string text, error;
            public bool done;
            public IEnumerator Get(string url)
            {
                WWW www = new WWW(url);
                yield return www;
                (text, error, done) = (www.text, www.error, true);
            }
        }

        const string View = """
            { "name": "View", "components": [ { "type": "RectTransform" },
                { "type": "PrefabProbe", "count": 3, "offset": { "x": 1, "y": 2, "z": 3 }, "button": "Panel/Button" } ],
              "children": [ { "name": "Panel", "active": false, "children": [ { "name": "Button" } ] } ] }
            """;

        static string Folder(params (string path, byte[] bytes)[] files)
        {
            string dir = Path.Combine(Path.GetTempPath(), "assets-" + Guid.NewGuid().ToString("N"));
            foreach ((string path, byte[] bytes) in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, path)));
                File.WriteAllBytes(Path.Combine(dir, path), bytes);
            }
            return dir;
        }

        static byte[] Utf8(string s) => System.Text.Encoding.UTF8.GetBytes(s);

        [Fact]
        public void PrefabFromResourcesInstantiatesWithChildrenAndValues()
        {
            TestEngine.Reset();
            EngineHost.ResourcesFolder = Folder(("UI/View.prefab", Utf8(View)));
            GameObject asset = Resources.Load<GameObject>("UI/View");
            Assert.Empty(asset.GetComponent<PrefabProbe>().calls);
            Assert.Null(GameObject.Find("View"));

            GameObject go = UnityEngine.Object.Instantiate(asset);
            PrefabProbe p = go.GetComponent<PrefabProbe>();
            Assert.Equal(new[] { "Awake" }, p.calls);
            Assert.Equal(3, p.count);
            Assert.Equal(new Vector3(1, 2, 3), p.offset);
            Assert.IsType<RectTransform>(go.transform);
            Assert.Same(go.transform.Find("Panel/Button"), p.button);
            Assert.False(go.transform.Find("Panel").gameObject.activeSelf);
        }

        [Fact]
        public void EncodeToPngRoundTripsThePixels()
        {
            Texture2D tex = new Texture2D(3, 2);
            tex.SetPixel(2, 1, Color.red);
            byte[] png = tex.EncodeToPNG();
            Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, png[..8]);
            Texture2D back = new Texture2D(2, 2);
            Assert.True(back.LoadImage(png));
            Assert.Equal((3, 2), (back.width, back.height));
            Assert.Equal(Color.red, back.GetPixel(2, 1));
        }
    
        [Fact]
        public void AssetBundleZipServesTextAndPrefabByName()
        {
            TestEngine.Reset();
            MemoryStream ms = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                foreach ((string name, string body) in new[] { ("assets/config/Data.txt", "a|b"), ("assets/views/View.prefab", View) })
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(body);
            AssetBundle bundle = AssetBundle.LoadFromMemory(ms.ToArray());
            Assert.Equal("a|b", bundle.LoadAsset<TextAsset>("data").text);
            Assert.Same(bundle.mainAsset, bundle.LoadAsset("assets/config/data.txt"));
            GameObject view = UnityEngine.Object.Instantiate(bundle.LoadAsset<GameObject>("View"));
            Assert.NotNull(view.transform.Find("Panel/Button"));
            Assert.Null(bundle.LoadAsset<GameObject>("data"));
        }

        [Fact]
        public void WwwOnAFileFinishesInACoroutineWithBytesOrAnError()
        {
            TestEngine.Reset();
            string dir = Folder(("files.txt", Utf8("\uFEFFa|1")));
            WwwProbe found = new GameObject("found").AddComponent<WwwProbe>();
            WwwProbe missing = new GameObject("missing").AddComponent<WwwProbe>();
            found.StartCoroutine(found.Get("file://" + Path.Combine(dir, "files.txt")));
            missing.StartCoroutine(missing.Get(Path.Combine(dir, "none.txt")));
            TestEngine.Until(() => found.done && missing.done, 1000);
            Assert.Equal(("a|1", null), (found.text, found.error));
            Assert.Equal("", missing.text);
            Assert.Contains("none.txt", missing.error);
        }
    }
}
