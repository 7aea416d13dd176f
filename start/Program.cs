// The host's part: makes the data folder, creates the first scene's objects as the scene would, runs the
// stand-in player loop for the frames given on the command line, and prints the game's log.
using System;
using System.IO;
using UnityEngine;

namespace Start
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int frames = args.Length > 0 ? int.Parse(args[0]) : 120;
            string root = FindRoot();
            EngineHost.DataFolder = Path.Combine(root, "data");
            EngineHost.ResourcesFolder = Path.Combine(root, "Resources");
            Directory.CreateDirectory(EngineHost.DataFolder);
            Application.logMessageReceived += (condition, stackTrace, type) =>
                Console.WriteLine(type == LogType.Log ? condition : type + ": " + condition);

            GameObject camera = new GameObject("Main Camera");
            camera.tag = "MainCamera";

            EngineHost.Run(frames);
            return 0;
        }

        static string FindRoot()
        {
            for (string d = AppContext.BaseDirectory; d != null; d = Path.GetDirectoryName(d))
                if (File.Exists(Path.Combine(d, "Game.sln"))) return d;
            return Directory.GetCurrentDirectory();
        }
    }
}
