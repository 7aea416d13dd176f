// Turns a stored file into the asset that Resources and AssetBundle hand out: "*.prefab" is a prefab (PrefabLoader),
// any other file a TextAsset; art, sound and materials that are not there come as blank placeholders.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    internal static class AssetFactory
    {
        internal static Object FromFile(string fileName, byte[] bytes)
        {
            string name = Path.GetFileNameWithoutExtension(fileName);
            if (Path.GetExtension(fileName).Equals(".prefab", StringComparison.OrdinalIgnoreCase))
                return PrefabLoader.Load(Encoding.UTF8.GetString(bytes), name);
            return new TextAsset(bytes) { name = name };
        }

        // The asset as the type asked for: itself, the prefab root's component of that type, or null.
        internal static Object As(Object asset, Type type)
        {
            if (type.IsInstanceOfType(asset)) return asset;
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            return null;
        }

        internal static bool HasPlaceholder(Type type) =>
            type == typeof(Texture2D) || type == typeof(Texture) || type == typeof(Sprite) || type == typeof(AudioClip) || type == typeof(Material);

        // A blank asset of the type, named after the path's last part; an image file's bytes give the texture its pixels.
        internal static Object Placeholder(Type type, string path, byte[] bytes)
        {
            string name = Path.GetFileNameWithoutExtension(path);
            if (type == typeof(AudioClip)) return new AudioClip { name = name };
            if (type == typeof(Material)) return new Material(Shader.Find("Standard")) { name = name };
            if (!HasPlaceholder(type)) return null;
            Texture2D tex = new Texture2D(2, 2) { name = name };
            if (bytes != null) tex.LoadImage(bytes);
            if (type != typeof(Sprite)) return tex;
            Sprite sprite = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            sprite.name = name;
            return sprite;
        }
    }
}
