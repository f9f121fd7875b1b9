// Stand-in for Unity's runtime services (Time, Screen, Input, Application, SystemInfo, PlayerPrefs, Debug,
// Resources, Shader, Gizmos, GUI, LayerMask): only what src/ calls. Input is fed by the start program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Each frame lasts exactly 1/60 s times timeScale here, so a scale of 0.5 gives 1/120 s. Unity
    /// measures the real frame time instead.
    /// </summary>
    public static class Time
    {
        public const float Frame = 1f / 60f;
        public static float timeScale = 1f;
        public static float deltaTime { get { return Frame * timeScale; } }
        public static float unscaledDeltaTime { get { return Frame; } }
        public static float time { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        internal static void Advance() { time += deltaTime; realtimeSinceStartup += Frame; frameCount++; }
        internal static void Reset() { time = 0; realtimeSinceStartup = 0; frameCount = 0; timeScale = 1f; }
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed, writable sizes here. Unity's Screen.width and Screen.height are
        /// read-only and report the real window.
        /// </summary>
        public static int width = 1024;
        public static int height = 768;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
        public int tapCount;
    }

    public static class Input
    {
        static readonly HashSet<int> held = new HashSet<int>(), down = new HashSet<int>(), up = new HashSet<int>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly List<Touch> touchList = new List<Touch>();

        public static Vector3 mousePosition;
        public static bool GetMouseButtonDown(int b) { return down.Contains(b); }
        public static bool GetMouseButtonUp(int b) { return up.Contains(b); }
        public static bool GetMouseButton(int b) { return held.Contains(b); }
        public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
        // "Track", the input button that the swipe carousel reads, is the left mouse button.
        public static bool GetButton(string name) { return name == "Track" && held.Contains(0); }
        public static int touchCount { get { return touchList.Count; } }
        public static Touch GetTouch(int i) { return touchList[i]; }

        /// <summary>Moves the mouse; pressed true/false sends a button 0 down/up for the next frame.</summary>
        public static void SetMouse(Vector3 position, bool? pressed)
        {
            mousePosition = position;
            if (pressed == true) { down.Add(0); held.Add(0); }
            if (pressed == false) { up.Add(0); held.Remove(0); }
        }
        public static void SetAxis(string name, float value) { axes[name] = value; }
        public static void SetTouches(params Touch[] touches) { touchList.Clear(); touchList.AddRange(touches); }
        internal static void EndFrame() { down.Clear(); up.Clear(); touchList.Clear(); }
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, OSXWebPlayer, OSXDashboardPlayer, WindowsWebPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
        public static bool isWebPlayer { get { return platform == RuntimePlatform.WindowsWebPlayer || platform == RuntimePlatform.OSXWebPlayer; } }
        public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor; } }
        public static bool runInBackground;
        public static int targetFrameRate = -1;
        public static string persistentDataPath = Path.Combine(Environment.CurrentDirectory, "save");
        public static string dataPath { get { return Path.Combine(Environment.CurrentDirectory, "data"); } }
        /// <summary>
        /// Prints the address instead of opening it as Unity does, so the captured console output
        /// can be checked for it.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("[OpenURL] " + url); }
        /// <summary>
        /// Prints the function name and its arguments, formatted in the invariant culture, instead
        /// of calling the page's script as Unity does.
        /// </summary>
        public static void ExternalCall(string function, params object[] args)
        {
            Console.WriteLine("[ExternalCall] " + function + "(" + string.Join(", ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")");
        }
        public static void Quit() { Engine.Quit(); }
    }

    public enum DeviceType { Unknown, Handheld, Console, Desktop }

    public static class SystemInfo
    {
        public static DeviceType deviceType
        {
            get { return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer ? DeviceType.Handheld : DeviceType.Desktop; }
        }
    }

    /// <summary>Player preferences kept in a text file under Application.persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }
        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        int i = line.IndexOf('=');
                        if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
                    }
                return values;
            }
        }
        /// <summary>Forgets the values in memory so that the next read comes from the file, as after a restart.</summary>
        public static void Reload() { values = null; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { Values.Remove(key); }
        public static void DeleteAll() { Values.Clear(); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int def) { string v; int r; return Values.TryGetValue(key, out v) && int.TryParse(v, out r) ? r : def; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float def) { string v; float r; return Values.TryGetValue(key, out v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out r) ? r : def; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string def) { string v; return Values.TryGetValue(key, out v) ? v : def; }
        public static void SetInt(string key, int v) { Values[key] = v.ToString(CultureInfo.InvariantCulture); }
        public static void SetFloat(string key, float v) { Values[key] = v.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// Line breaks become spaces here because each value takes one line of the file. Unity
        /// keeps the string as given.
        /// </summary>
        public static void SetString(string key, string v) { Values[key] = v.Replace("\n", " "); }
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Debug
    {
        public static bool isDebugBuild = true;
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("[Warning] " + message); }
        public static void LogError(object message) { Console.WriteLine("[Error] " + message); }
        /// <summary>
        /// Neither line method draws anything here, unlike Unity, which shows the line in the
        /// editor.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Engine.Load(path, null); }
        public static Object Load(string path, Type type) { return Engine.Load(path, type); }
        public static T Load<T>(string path) where T : Object { return Engine.Load(path, typeof(T)) as T; }
        public static void UnloadAsset(Object o) { }
    }

    public static class Shader
    {
        public static void WarmupAllShaders() { }
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public static class GUI
    {
        public static void Box(Rect r, string text) { }
        public static void Label(Rect r, string text) { }
    }

    public static class LayerMask
    {
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        /// <summary>
        /// A name that is not in the list is appended and gets the next index here, unlike Unity,
        /// which returns -1 for a layer that is not defined.
        /// </summary>
        public static int NameToLayer(string name)
        {
            if (!names.Contains(name)) names.Add(name);
            return names.IndexOf(name);
        }
    }
}
