// Stand-in for UnityEngine.AssetBundle: a zip archive whose entries are the assets, found by entry name
// ("a/b/x.prefab" answers to "a/b/x.prefab", "a/b/x" and "x", case-insensitive); "*.prefab" is a prefab
// (PrefabLoader), any other entry a TextAsset; missing art and sound is a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public sealed class AssetBundle : Object
    {
        readonly List<KeyValuePair<string, byte[]>> m_Entries = new List<KeyValuePair<string, byte[]>>();
        readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>();

        AssetBundle() { }

        public static AssetBundle LoadFromFile(string path)
        {
            if (File.Exists(path)) return Open(File.ReadAllBytes(path), Path.GetFileName(path));
            Debug.LogError("Unable to open archive file: " + path);
            return null;
        }
        public static AssetBundle LoadFromMemory(byte[] binary) => Open(binary, "");
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) => AssetBundleCreateRequest.Later(() => LoadFromFile(path));
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) => AssetBundleCreateRequest.Later(() => LoadFromMemory(binary));

        static AssetBundle Open(byte[] binary, string name)
        {
            AssetBundle bundle = new AssetBundle { name = name };
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
                    foreach (ZipArchiveEntry e in zip.Entries)
                    {
                        if (e.FullName.EndsWith("/")) continue;
                        MemoryStream ms = new MemoryStream();
                        using (Stream s = e.Open()) s.CopyTo(ms);
                        bundle.m_Entries.Add(new KeyValuePair<string, byte[]>(e.FullName, ms.ToArray()));
                    }
            }
            catch (InvalidDataException)
            {
                Debug.LogError("Failed to decompress data for the AssetBundle '" + name + "'.");
                return null;
            }
            return bundle;
        }

        static bool Matches(string entry, string name)
        {
            string e = entry.Replace('\\', '/').ToLowerInvariant(), n = name.Replace('\\', '/').ToLowerInvariant();
            string noExt = Path.ChangeExtension(e, null);
            return e == n || noExt == n || Path.GetFileName(e) == n || Path.GetFileName(noExt) == n;
        }

        Object Asset(KeyValuePair<string, byte[]> entry)
        {
            if (!m_Loaded.TryGetValue(entry.Key, out Object asset)) m_Loaded[entry.Key] = asset = AssetFactory.FromFile(entry.Key, entry.Value);
            return asset;
        }

        /// <summary>
        /// Unity's mainAsset is the asset marked as main when the bundle was built; here the first
        /// file entry of the zip stands in for it.
        /// </summary>
        public Object mainAsset => m_Entries.Count > 0 ? Asset(m_Entries[0]) : null;
        public bool Contains(string name) => m_Entries.Exists(e => Matches(e.Key, name));
        public string[] GetAllAssetNames() => m_Entries.ConvertAll(e => e.Key.ToLowerInvariant()).ToArray();

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public T LoadAsset<T>(string name) where T : Object => LoadAsset(name, typeof(T)) as T;
        public Object LoadAsset(string name, Type type)
        {
            KeyValuePair<string, byte[]>? entryFound = null;
            foreach (KeyValuePair<string, byte[]> e in m_Entries)
            {
                if (!Matches(e.Key, name)) continue;
                Object asset = AssetFactory.As(Asset(e), type);
                if (asset is not null) return asset;
                entryFound = entryFound ?? e;
            }
            // Unity returns null when the bundle holds no asset of that name and type; here
            // Texture, Texture2D, Sprite, AudioClip and Material get a blank instead, kept under
            // name|type so each later load returns the same object.
            if (!AssetFactory.HasPlaceholder(type)) return null;
            string key = name + "|" + type.FullName;
            if (!m_Loaded.TryGetValue(key, out Object blank)) m_Loaded[key] = blank = AssetFactory.Placeholder(type, name, entryFound?.Value);
            return blank;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object o in m_Loaded.Values) DestroyImmediate(o, true);
            m_Loaded.Clear();
            m_Entries.Clear();
            m_Destroyed = true;
        }
    }

    public sealed class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; private set; }

        // Loads at the start of the next frame, on the main thread, as the engine finishes an async load.
        internal static AssetBundleCreateRequest Later(Func<AssetBundle> load)
        {
            AssetBundleCreateRequest r = new AssetBundleCreateRequest { isDone = false };
            MainThread.Post(() => { r.assetBundle = load(); r.Complete(); });
            return r;
        }
    }
}
