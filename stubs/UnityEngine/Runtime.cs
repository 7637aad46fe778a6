// Stand-in for the Unity engine: Time, Debug, PlayerPrefs, Application, Resources, Input, Screen, Random and small helpers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float realtimeSinceStartup => (float)Engine.unscaled;
        public static float deltaTime => Engine.Step * Engine.timeScale;
        public static float unscaledDeltaTime => Engine.Step;
        public static float timeScale { get => Engine.timeScale; set => Engine.timeScale = Math.Max(0f, value); }
    }

    public static class Debug
    {
        static string Text(object m) => m?.ToString() ?? "Null";
        public static void Log(object message) => Engine.Emit(Text(message));
        public static void LogError(object message) => Engine.Emit("Error: " + Text(message));
        public static void LogWarning(object message) => Engine.Emit("Warning: " + Text(message));
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));
    }

    // Kept in <DataFolder>/PlayerPrefs.txt, one "kind key value" line per key (escaped); memory only without a folder.
    // Saves go to the file the values were loaded from.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> data;
        static string file;
        static Dictionary<string, object> Data { get { if (data == null) Load(); return data; } }

        internal static void Load()
        {
            data = new Dictionary<string, object>();
            file = Engine.DataFolder == null ? null : Path.Combine(Engine.DataFolder, "PlayerPrefs.txt");
            if (file == null || !File.Exists(file)) return;
            foreach (var line in File.ReadAllLines(file))
            {
                var p = line.Split(' ');
                if (p.Length != 3) continue;
                var v = Uri.UnescapeDataString(p[2]);
                data[Uri.UnescapeDataString(p[1])] = p[0] == "i" ? int.Parse(v) : (object)v;
            }
        }

        public static string GetString(string key, string defaultValue = "") => Data.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        /// <summary>
        /// Each Set writes the whole file at once through Save, whereas Unity keeps changes in
        /// memory until Save is called or the application quits.
        /// </summary>
        public static void SetString(string key, string value) { Data[key] = value ?? ""; Save(); }
        public static int GetInt(string key) => Data.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) { Data[key] = value; Save(); }
        public static bool HasKey(string key) => Data.ContainsKey(key);

        public static void Save()
        {
            var d = Data; // first use loads, which fixes the file
            if (file == null) return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllLines(file, d.Select(kv => (kv.Value is int ? "i " : "s ") +
                Uri.EscapeDataString(kv.Key) + " " + Uri.EscapeDataString(kv.Value.ToString())));
        }
    }

    public enum RuntimePlatform { IPhonePlayer = 8, Android = 11 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum SystemLanguage { Chinese = 6, English = 10, Japanese = 22, Korean = 23, Portuguese = 28, Russian = 30, Spanish = 34, Thai = 36, Vietnamese = 39, Unknown = 42 }
    public enum KeyCode { None = 0, Escape = 27 }

    public static class Application
    {
        public static SystemLanguage systemLanguage => Engine.Language;
        /// <summary>
        /// Always Android here, whereas Unity reports the platform the player actually runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Only logs "OpenURL: " and the address, whereas Unity opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
        public static void Quit() => Engine.Quit();
        public static void LoadLevel(string name) => Engine.pendingLoad = name;
    }

    // Every load succeeds with a blank placeholder named after the path's last segment.
    public static class Resources
    {
        static string Last(string path) => (path ?? "").Split('/').Last();
        public static Object Load(string path) => Load(path, typeof(GameObject));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type systemTypeInstance) => Engine.Prefab(path, systemTypeInstance, Last(path)) ?? Engine.Blank(systemTypeInstance, Last(path));
        /// <summary>
        /// Always an empty array whatever the path, whereas Unity returns the assets found there.
        /// </summary>
        public static Object[] LoadAll(string path, Type systemTypeInstance) => new Object[0];
        public static void UnloadUnusedAssets() => Engine.PurgeAssets();
    }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) => Engine.keys.Contains(key);
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    public static class Random
    {
        /// <summary>
        /// A fixed seed of 1 gives the same sequence on every run, whereas Unity seeds its
        /// generator from an arbitrary value at each start.
        /// </summary>
        internal static System.Random rng = new System.Random(1);
        public static float value => (float)rng.NextDouble();
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => "device-" + Engine.PlayerId;
    }

    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawSphere(Vector3 center, float radius) { }
    }

    public struct LayerMask
    {
        static readonly string[] builtin = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public static int NameToLayer(string layerName) => string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(builtin, layerName);
    }

    public class HideInInspector : Attribute { }
    public class SerializeField : Attribute { }
}
