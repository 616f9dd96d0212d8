// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement, UnityEngine.Events): Application, Time,
// Debug, Screen, SystemInfo, PlayerPrefs, Resources and assets, scenes. Written for this project; no renderer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor,
        WindowsEditor,
        IPhonePlayer,
        Android,
        LinuxPlayer
    }

    public enum SystemLanguage
    {
        Chinese,
        English,
        ChineseTraditional
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    // Folders under Host.RootFolder; shipped assets beside the program.
    public static class Application
    {
        public static string dataPath => Host.Folder("Data");
        public static string persistentDataPath => Host.Folder("Persistent");
        public static string temporaryCachePath => Host.Folder("Cache");
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "Assets", "StreamingAssets");
        /// <summary>
        /// Always LinuxPlayer in this stub; Unity reports the platform the player actually runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// A fixed answer in this stub; Unity reports the device's real connectivity, including
        /// NotReachable when it is offline.
        /// </summary>
        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; }

        /// <summary>
        /// Only the LANG variable is read, and only Chinese locales are told apart; any other
        /// locale, or an unset LANG, gives English, whereas Unity reports the operating system's
        /// language from its full list.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? string.Empty;
                if (lang.StartsWith("zh_CN", StringComparison.Ordinal))
                {
                    return SystemLanguage.Chinese;
                }
                return lang.StartsWith("zh_TW", StringComparison.Ordinal) || lang.StartsWith("zh_HK", StringComparison.Ordinal)
                    ? SystemLanguage.ChineseTraditional : SystemLanguage.English;
            }
        }

        /// <summary>
        /// Nothing is opened: the URL is only stored on Host and logged, whereas Unity hands it to
        /// the system's browser or handler.
        /// </summary>
        public static void OpenURL(string url)
        {
            Host.LastOpenedUrl = url;
            Debug.Log("Application.OpenURL " + url);
        }

        // The loop ends after the current frame.
        public static void Quit() => Host.QuitRequested = true;
    }

    public static class Time
    {
        public static float time => (float)Host.time;
        public static float deltaTime => Host.FrameTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Write("Log", message);
        public static void LogWarning(object message) => Host.Write("Warning", message);
        public static void LogError(object message) => Host.Write("Error", message);
        public static void LogException(Exception exception) => Host.Write("Error", exception);
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }

        public override string ToString() => width + " x " + height;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    // One window of the player; its size is the current resolution.
    public static class Screen
    {
        internal const int DefaultWidth = 1920, DefaultHeight = 1080;
        static Resolution current = new Resolution { width = DefaultWidth, height = DefaultHeight };

        /// <summary>
        /// Gives the window size; in Unity, a player in windowed mode gets the desktop's resolution
        /// here instead.
        /// </summary>
        public static Resolution currentResolution => current;
        public static int width => current.width;
        public static int height => current.height;
        public static int sleepTimeout { get; set; }

        /// <summary>
        /// Only the size is kept and fullscreen is ignored, unlike Unity, which also sets the
        /// fullscreen mode.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            current = new Resolution { width = width, height = height };
        }
    }

    // This machine's identity; there is no graphics device (no renderer).
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get; } =
            Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(ReadOr("/etc/machine-id", Environment.MachineName)))).ToLowerInvariant();
        public static string deviceModel { get; } = ReadOr("/sys/devices/virtual/dmi/id/product_name", Environment.MachineName);
        public static string operatingSystem => RuntimeInformation.OSDescription;
        public static string graphicsDeviceName => "Null Device";

        static string ReadOr(string file, string fallback)
        {
            string s = File.Exists(file) ? File.ReadAllText(file).Trim() : string.Empty;
            return s.Length > 0 ? s : fallback;
        }
    }

    // Persisted to persistentDataPath/PlayerPrefs.json on every change, loaded on first use (again after Host.Reset).
    public static class PlayerPrefs
    {
        static readonly object gate = new object();
        static Dictionary<string, string[]> data;   // key -> [kind, value]

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, string[]> Data => data ??= File.Exists(FilePath)
            ? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath))
            : new Dictionary<string, string[]>();

        internal static void Unload()
        {
            lock (gate)
            {
                data = null;
            }
        }

        static string Get(string key, string kind)
        {
            lock (gate)
            {
                return Data.TryGetValue(key, out string[] v) && v[0] == kind ? v[1] : null;
            }
        }

        static void Set(string key, string kind, string value)
        {
            lock (gate)
            {
                Data[key] = new[] { kind, value };
                Save();
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            string v = Get(key, "int");
            return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
        }

        public static string GetString(string key, string defaultValue) => Get(key, "string") ?? defaultValue;

        public static void SetInt(string key, int value) => Set(key, "int", value.ToString(CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, "string", value ?? string.Empty);

        public static void DeleteKey(string key)
        {
            lock (gate)
            {
                Data.Remove(key);
                Save();
            }
        }

        static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(Data));
    }

    public class TextAsset : Object
    {
        internal TextAsset(string name, string text)
        {
            this.name = name;
            this.text = text;
        }

        public string text { get; }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Sprite : Object
    {
        public Rect rect { get; set; }
        public Vector2 pivot { get; set; }   // in pixels from the rect's corner
    }

    // Resources/<path>.txt|.json|.bytes beside the program, or a prefab the host registered.
    public static class Resources
    {
        public static Object Load(string path)
        {
            GameObject prefab = Host.LoadPrefab(path);
            if (prefab != null)
            {
                return prefab;
            }
            foreach (string ext in new[] { ".txt", ".json", ".bytes" })
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path + ext);
                if (File.Exists(file))
                {
                    return new TextAsset(Path.GetFileName(path), File.ReadAllText(file));
                }
            }
            // Unity's Resources.Load gives null for a missing path without logging; this stub also
            // writes a warning.
            Debug.LogWarning("Resources.Load: nothing at '" + path + "'");
            return null;
        }

        // Drops the cached prefab templates (the next Load builds them again).
        public static void UnloadUnusedAssets() => Host.UnloadPrefabs();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name)
        {
            this.name = name;
        }

        public string name { get; }
    }

    // Loads happen at the start of the next frame (Host.cs).
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Host.QueueScene(sceneName);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Host.QueueScene(sceneName, true);
        public static Scene GetActiveScene() => new Scene(Host.activeScene);
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);
}

namespace UnityEngine.Networking
{
}
