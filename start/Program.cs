// The host's part: makes the data folder (as the game's install and content build would: StreamingAssets, the Lua
// bundle and the screens' bundles), creates the first scene's objects as the scene would (see Scene), runs the
// stand-in player loop for the frames given on the command line, and prints the game's log.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Start
{
    public static class Program
    {
        // dotnet run --project start -- <frames> [--lan]
        public static int Main(string[] args)
        {
            int frames = args.Length > 0 ? int.Parse(args[0]) : 120;
            string root = FindRoot();
            EngineHost.DataFolder = Path.Combine(root, "data");
            EngineHost.ResourcesFolder = Path.Combine(root, "Resources");
            if (Array.IndexOf(args, "--lan") >= 0) EngineHost.InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_ASSET_URL")))
                Environment.SetEnvironmentVariable("GAME_ASSET_URL", Path.Combine(root, "content") + "/");
            Application.logMessageReceived += (condition, stackTrace, type) =>
                Console.WriteLine(type == LogType.Log ? condition : type + ": " + condition + (type == LogType.Exception ? "\n" + stackTrace : ""));

            Install(root);
            Scene();
            EngineHost.Run(frames);
            Application.Quit();
            return 0;
        }

        // The first scene's objects (SceneObjects), then GameMain with its inspector values.
        public static GameMain Scene()
        {
            SceneObjects();
            GameObject main = new GameObject("GameMain");
            main.SetActive(false);
            GameMain game = main.AddComponent<GameMain>();
            game.OpenServer = EnumProjectUrl.Online;
            game.Operation = EnumOperatingServer.ZenvaLor;
            game.ScriptLoad = EnumScript.ABLoad;
            game.IsShowReConnect = true;
            main.SetActive(true);
            return game;
        }

        // What the first scene holds beside GameMain, as a 2D scene holds it: the main camera (orthographic, at z -10,
        // with the game's camera component), an EventSystem and GravityManager.
        public static void SceneObjects()
        {
            GameObject view = new GameObject("Main Camera", typeof(Camera));
            view.tag = "MainCamera";
            view.transform.position = new Vector3(0f, 0f, -10f);
            view.GetComponent<Camera>().orthographic = true;
            view.AddComponent<camera>();
            new GameObject("EventSystem", typeof(EventSystem));
            new GameObject("GravityManager", typeof(GravityManager));
        }

        // StreamingAssets as installed with the game, then the bundles that the content build packs.
        public static void Install(string root)
        {
            string streaming = Application.streamingAssetsPath;
            foreach (string file in Directory.GetFiles(Path.Combine(root, "content", "StreamingAssets")))
            {
                string target = Path.Combine(streaming, Path.GetFileName(file));
                if (!File.Exists(target)) File.Copy(file, target);
            }
            Pack(Path.Combine(streaming, "numentabc"), "numentabc.bytes", LuaBin(Path.Combine(root, "content", "lua")));
            foreach (string view in new[] { "UILoginModule", "UILoadUIModule" })
            {
                string bundle = view.ToLowerInvariant();
                Pack(Path.Combine(streaming, bundle), bundle + ".prefab", File.ReadAllBytes(Path.Combine(root, "Resources", view + ".prefab")));
            }
        }

        // GameLuaLoader.addLuaBin's layout: the entry count, then per script its module name, length and bytes.
        public static byte[] LuaBin(string folder)
        {
            string[] files = Directory.GetFiles(folder, "*.lua", SearchOption.AllDirectories);
            MemoryStream ms = new MemoryStream();
            using (BinaryWriter bw = new BinaryWriter(ms, Encoding.UTF8))
            {
                bw.Write(files.Length);
                foreach (string file in files)
                {
                    string module = Path.ChangeExtension(Path.GetRelativePath(folder, file), null).Replace('/', '.');
                    byte[] bytes = File.ReadAllBytes(file);
                    bw.Write(module);
                    bw.Write(bytes.Length);
                    bw.Write(bytes);
                }
            }
            return ms.ToArray();
        }

        static void Pack(string bundlePath, string entryName, byte[] bytes)
        {
            using (FileStream fs = File.Create(bundlePath))
            using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
            using (Stream s = zip.CreateEntry(entryName).Open())
                s.Write(bytes, 0, bytes.Length);
        }

        static string FindRoot()
        {
            for (string d = AppContext.BaseDirectory; d != null; d = Path.GetDirectoryName(d))
                if (File.Exists(Path.Combine(d, "Game.sln"))) return d;
            return Directory.GetCurrentDirectory();
        }
    }
}
