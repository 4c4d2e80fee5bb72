// A stand-in for the Unity engine: time, logging, application, screen, prefs, resources, scenes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// In-process runtime services. Time advances only when the host calls Advance, and Debug
    /// writes to the console and raises Application's log events. PlayerPrefs keeps strings in a
    /// JSON file, Resources reads PNG, JSON or TXT files from a folder, and SceneManager completes
    /// pending async loads when the host reports a scene loaded.
    /// </summary>
    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        public static float timeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float fixedDeltaTime = 0.02f;
        /// <summary>
        /// Not smoothed: it equals deltaTime, unlike Unity.
        /// </summary>
        public static float smoothDeltaTime => deltaTime;
        public static int frameCount { get; private set; }
        /// <summary>
        /// Counts from when this class is first initialized, not from application start.
        /// </summary>
        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
        public static float timeSinceLevelLoad => time;
        internal static void Reset() { time = unscaledTime = deltaTime = unscaledDeltaTime = 0; frameCount = 0; timeScale = 1; }
        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            unscaledTime += dt;
            frameCount++;
        }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        public static bool isDebugBuild => true;
        static void Write(LogType type, object message)
        {
            string text = message?.ToString() ?? "Null";
            string prefix = type == LogType.Log ? "" : type + ": ";
            Console.Out.WriteLine(prefix + text);
            // Only exceptions get a stack trace, and it is the current call stack rather than the
            // exception's own.
            Application.RaiseLog(text, type == LogType.Exception ? Environment.StackTrace : "", type);
        }
        public static void Log(object message) => Write(LogType.Log, message);
        public static void Log(object message, Object context) => Write(LogType.Log, message);
        public static void LogFormat(string format, params object[] args) => Write(LogType.Log, string.Format(format, args));
        public static void LogWarning(object message) => Write(LogType.Warning, message);
        public static void LogWarning(object message, Object context) => Write(LogType.Warning, message);
        public static void LogError(object message) => Write(LogType.Error, message);
        public static void LogError(object message, Object context) => Write(LogType.Error, message);
        public static void LogErrorFormat(string format, params object[] args) => Write(LogType.Error, string.Format(format, args));
        public static void LogException(Exception exception) => Write(LogType.Exception, exception);
        public static void DrawLine(Vector3 start, Vector3 end, Color color = default, float duration = 0) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color = default, float duration = 0) { }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;
        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
        }
        /// <summary>Set by the host.</summary>
        public static string dataPath = Path.GetFullPath("run/data");
        public static string persistentDataPath = Path.GetFullPath("run");
        public static string streamingAssetsPath => Path.Combine(dataPath, "StreamingAssets");
        public static bool runInBackground;
        public static int targetFrameRate = -1;
        public static bool isPlaying => true;
        public static bool isEditor => false;
        public static bool isFocused => true;
        public static string version => "1.0";
        public static string productName => "Game";
        public static string unityVersion => "stand-in";
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static void Quit() { quitting?.Invoke(); Engine.Quit(); }
        /// <summary>
        /// The exit code is ignored.
        /// </summary>
        public static void Quit(int exitCode) => Quit();
        public static void OpenURL(string url) => Console.Out.WriteLine("OpenURL: " + url);
    }

    public enum RuntimePlatform { WindowsPlayer = 2, WindowsEditor = 7, LinuxPlayer = 13, LinuxEditor = 16, OSXPlayer = 1 }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
        public static bool fullScreen;
        public static float dpi => 96;
        public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }
    public struct Resolution { public int width, height, refreshRate; }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");
        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath)
                        ? Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                return values;
            }
        }
        /// <summary>Forgets what was read, so the next call reads the file again (the host, between runs).</summary>
        public static void Reload() { values = null; }
        /// <summary>
        /// All values are kept as strings, so GetInt also reads a value stored with SetString if it
        /// parses, whereas Unity returns the default for a key of another type.
        /// </summary>
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Values.TryGetValue(key, out var v) && float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var f) ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => Values[key] = value.ToString();
        public static void SetFloat(string key, float value) => Values[key] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static void SetString(string key, string value) => Values[key] = value;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) => Values.Remove(key);
        public static void DeleteAll() => Values.Clear();
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, Newtonsoft.Json.JsonConvert.SerializeObject(Values));
        }
    }

    public static class Resources
    {
        /// <summary>The folder the placeholder art is read from: Resources beside the game's assembly.</summary>
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");
        static readonly Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path) => Load(path, typeof(Object));
        /// <summary>
        /// Any type other than Texture2D, Texture or TextAsset gets a new Sprite built from the
        /// cached texture, with a centered pivot and 100 pixels per unit, unlike Unity, where
        /// Object gives the texture.
        /// </summary>
        public static Object Load(string path, Type type)
        {
            var file = Path.Combine(Root, path + ".png");
            if (type == typeof(TextAsset) || type == typeof(Object) && !File.Exists(file))
            {
                var text = new[] { ".json", ".txt" }.Select(e => Path.Combine(Root, path + e)).FirstOrDefault(File.Exists);
                return text == null ? null : new TextAsset(File.ReadAllText(text)) { name = Path.GetFileName(path) };
            }
            if (!File.Exists(file)) return null;
            if (!textures.TryGetValue(file, out var tex))
            {
                tex = new Texture2D(2, 2) { name = Path.GetFileName(path) };
                tex.LoadImage(File.ReadAllBytes(file));
                textures[file] = tex;
            }
            if (type == typeof(Texture2D) || type == typeof(Texture)) return tex;
            var sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            sprite.name = tex.name;
            return sprite;
        }
        public static T[] LoadAll<T>(string path) where T : Object
        {
            var dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir)) return new T[0];
            // Only PNG files are listed, in path order, unlike Unity, which loads every asset type
            // in the folder.
            return Directory.GetFiles(dir, "*.png").OrderBy(f => f)
                .Select(f => Load<T>(Path.Combine(path, Path.GetFileNameWithoutExtension(f)))).Where(o => o != null).ToArray();
        }
        /// <summary>
        /// Frees nothing and is done at once.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true };
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
        public byte[] bytes => System.Text.Encoding.UTF8.GetBytes(text);
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// allowSceneActivation is ignored; progress reads 0.9 until the host's scene load
        /// completes the operation.
        /// </summary>
        public float progress => isDone ? 1f : 0.9f;
        public bool allowSceneActivation = true;
        public int priority;
        public event Action<AsyncOperation> completed;
        internal void Complete() { isDone = true; completed?.Invoke(this); }
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1;
        public static string[] names = { "Low", "Medium", "High", "Ultra" };
        static int level = 2;
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) { level = index; }
    }

    public static class RenderSettings { public static Color ambientLight = Color.white; }

    public static class SystemInfo
    {
        public static string deviceModel => "stand-in";
        public static string operatingSystem => Environment.OSVersion.ToString();
        public static int systemMemorySize => 24576;
        public static string graphicsDeviceName => "none";
        public static int processorCount => Environment.ProcessorCount;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public bool isLoaded => true;
        public int buildIndex;
    }
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        public static event UnityEngine.Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;
        static readonly List<AsyncOperation> pending = new List<AsyncOperation>();
        internal static void RaiseLoaded(string name)
        {
            foreach (var op in pending.ToList()) op.Complete();
            pending.Clear();
            sceneLoaded?.Invoke(new Scene { name = name }, LoadSceneMode.Single);
        }
        public static Scene GetActiveScene() => new Scene { name = Engine.ActiveScene };
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
        /// <summary>
        /// The mode is ignored, so Additive loads replace the scene as Single ones do, and
        /// sceneLoaded always reports Single.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Engine.RequestScene(sceneName);
        public static void LoadScene(int index) => Engine.RequestScene(index.ToString());
        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var op = new AsyncOperation();
            pending.Add(op);
            Engine.RequestScene(sceneName);
            return op;
        }
    }
}

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static long GetTotalAllocatedMemoryLong() => GC.GetTotalMemory(false);
        public static long GetTotalReservedMemoryLong() => Process.GetCurrentProcess().WorkingSet64;
        public static long GetMonoUsedSizeLong() => GC.GetTotalMemory(false);
        public static void BeginSample(string name) { }
        public static void EndSample() { }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase
    {
        internal abstract UnityEventBase CopyPersistent();
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        readonly List<UnityAction> persistent = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveListener(UnityAction call) => listeners.Remove(call);
        public void RemoveAllListeners() => listeners.Clear();
        /// <summary>A listener set in the inspector: kept when the object is instantiated (the host's scenes).</summary>
        public void AddPersistentListener(UnityAction call) => persistent.Add(call);
        public int GetPersistentEventCount() => persistent.Count;
        public void Invoke() { foreach (var l in persistent.Concat(listeners).ToList()) l(); }
        internal override UnityEventBase CopyPersistent()
        {
            var copy = (UnityEvent)Activator.CreateInstance(GetType());
            copy.persistent.AddRange(persistent);
            return copy;
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void RemoveListener(UnityAction<T0> call) => listeners.Remove(call);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke(T0 arg) { foreach (var l in listeners.ToList()) l(arg); }
        /// <summary>
        /// This event has no persistent listeners, so a copy starts empty.
        /// </summary>
        internal override UnityEventBase CopyPersistent() => (UnityEventBase)Activator.CreateInstance(GetType());
    }
}
