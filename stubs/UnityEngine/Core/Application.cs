// Stand-in for UnityEngine.Application: a Linux player whose folders lie under the data folder that the host gives.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17, WSAPlayerX86 = 18
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public enum SystemLanguage { Chinese = 6, English = 10, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;

        static readonly object s_LogLock = new object();

        internal static void Emit(string condition, LogType type, string stackTrace = "")
        {
            lock (s_LogLock)
            {
                logMessageReceived?.Invoke(condition, stackTrace ?? "", type);
                logMessageReceivedThreaded?.Invoke(condition, stackTrace ?? "", type);
            }
        }

        static string Folder(string sub)
        {
            string p = Path.Combine(EngineHost.DataFolder, sub);
            Directory.CreateDirectory(p);
            return p;
        }

        public static string dataPath => Folder("Data");
        public static string streamingAssetsPath => EngineHost.StreamingAssetsFolder ?? Folder(Path.Combine("Data", "StreamingAssets"));
        public static string persistentDataPath => Folder("persistent");
        public static string temporaryCachePath => Folder("cache");

        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static bool isEditor => false;
        public static bool isMobilePlatform => false;
        public static bool isPlaying => true;
        /// <summary>
        /// Always true in this stub; Unity tracks whether the player window has focus.
        /// </summary>
        public static bool isFocused => true;
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static NetworkReachability internetReachability => EngineHost.InternetReachability;
        public static string version => "1.0";
        public static string unityVersion => "2018.4.0f1";
        public static string identifier => "com.game.fish";
        public static string productName => "Game";
        public static string companyName => "Game";
        /// <summary>
        /// Fixed in this stub; Unity reports the language of the operating system.
        /// </summary>
        public static SystemLanguage systemLanguage => SystemLanguage.ChineseSimplified;
        public static bool isQuitting { get; private set; }

        /// <summary>
        /// Does not end the process, unlike Unity: the first call passes OnApplicationQuit to
        /// EngineHost.SendToAll and then raises quitting, and any later call returns at once.
        /// </summary>
        public static void Quit()
        {
            if (isQuitting) return;
            isQuitting = true;
            EngineHost.SendToAll("OnApplicationQuit", null);
            quitting?.Invoke();
        }
        /// <summary>
        /// The exit code is ignored.
        /// </summary>
        public static void Quit(int exitCode) => Quit();
        /// <summary>
        /// Only logs the URL; Unity opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        [Obsolete] public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        [Obsolete] public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
        [Obsolete] public static string loadedLevelName => SceneManagement.SceneManager.GetActiveScene().name;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
        public bool isLoaded => true;
        public bool IsValid() => true;
    }

    // One scene, the first: loading another scene only logs, as no engine scenes are written.
    public static class SceneManager
    {
        static Scene s_Active = new Scene { name = "main", buildIndex = 0 };
        public static int sceneCount => 1;
        public static int sceneCountInBuildSettings => 1;
        public static Scene GetActiveScene() => s_Active;
        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Debug.Log("LoadScene " + sceneName);
        public static void LoadScene(int sceneBuildIndex) => Debug.Log("LoadScene " + sceneBuildIndex);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => Debug.Log("LoadScene " + sceneBuildIndex);
        public static AsyncOperation LoadSceneAsync(string sceneName) { LoadScene(sceneName); return new AsyncOperation(); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { LoadScene(sceneBuildIndex); return new AsyncOperation(); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { LoadScene(sceneName); return new AsyncOperation(); }
    }
}
