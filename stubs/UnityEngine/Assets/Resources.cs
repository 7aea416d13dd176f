// Stand-in for UnityEngine.Resources: reads the game's Resources folder (EngineHost.ResourcesFolder); a path names a
// file without its extension. Each file is loaded once and kept, as Unity hands out the same asset each time.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        static string Folder => EngineHost.ResourcesFolder ?? Path.Combine(Application.dataPath, "Resources");

        // The files whose name without extension is the path's last part, exact case first.
        static List<string> Files(string path)
        {
            List<string> found = new List<string>();
            string full = Path.Combine(Folder, path.Replace('\\', '/'));
            string dir = Path.GetDirectoryName(full), name = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return found;
            foreach (string f in Directory.GetFiles(dir))
                if (Path.GetFileNameWithoutExtension(f) == name) found.Add(f);
            if (found.Count == 0)
                foreach (string f in Directory.GetFiles(dir))
                    if (string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) found.Add(f);
            return found;
        }

        static Object LoadFile(string file)
        {
            if (!s_Loaded.TryGetValue(file, out Object asset)) s_Loaded[file] = asset = AssetFactory.FromFile(file, File.ReadAllBytes(file));
            return asset;
        }

        static Object AsType(string file, string key, Type type)
        {
            Object asset = AssetFactory.As(LoadFile(file), type);
            if (asset is null && AssetFactory.HasPlaceholder(type) && !s_Loaded.TryGetValue(key, out asset))
                s_Loaded[key] = asset = AssetFactory.Placeholder(type, file, File.ReadAllBytes(file));
            return asset;
        }

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type systemTypeInstance)
        {
            foreach (string file in Files(path))
            {
                Object asset = AsType(file, file + "|" + systemTypeInstance.FullName, systemTypeInstance);
                if (asset is not null) return asset;
            }
            // Unity returns null for a path with no asset of the type; here the placeholder types
            // get a blank, cached under folder path and type name.
            if (!AssetFactory.HasPlaceholder(systemTypeInstance)) return null;
            string key = Path.Combine(Folder, path) + "|" + systemTypeInstance.FullName;
            if (!s_Loaded.TryGetValue(key, out Object blank)) s_Loaded[key] = blank = AssetFactory.Placeholder(systemTypeInstance, path, null);
            return blank;
        }

        // Every asset of the type in the folder and its subfolders (or the one file the path names).
        public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));
        public static T[] LoadAll<T>(string path) where T : Object => Array.ConvertAll(LoadAll(path, typeof(T)), o => (T)o);
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string dir = Path.Combine(Folder, path);
            List<Object> all = new List<Object>();
            IEnumerable<string> files = Directory.Exists(dir) ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories) : Files(path);
            foreach (string file in files)
            {
                Object asset = AsType(file, file + "|" + systemTypeInstance.FullName, systemTypeInstance);
                if (asset is not null) all.Add(asset);
            }
            return all.ToArray();
        }

        /// <summary>
        /// Unity frees assets no longer referenced; this stub frees nothing and keeps every cached
        /// asset.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();

        /// <summary>
        /// Unity frees the asset's memory; here the object is only dropped from the cache, so a
        /// later Load of that file builds a new object.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (KeyValuePair<string, Object> kv in new List<KeyValuePair<string, Object>>(s_Loaded))
                if (ReferenceEquals(kv.Value, assetToUnload)) s_Loaded.Remove(kv.Key);
        }
    }
}
