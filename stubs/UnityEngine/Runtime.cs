// Stand-in for the Unity engine's runtime services: only the members the scripts, the example and
// the tests call. Input comes from the host (see Host); prefs live in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>
        /// Fixed size here; Unity reports the device's real screen through read-only properties.
        /// </summary>
        public static int width = 1280;
        public static int height = 800;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        Escape
    }

    public enum RuntimePlatform
    {
        Android
    }

    public static class Input
    {
        internal static bool held;
        internal static bool escape;
        internal static float moveX;

        /// <summary>In pixels, with the origin bottom-left.</summary>
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButton(int button) => button == 0 && held;

        public static float GetAxis(string axisName) => axisName == "Mouse X" ? moveX : 0;

        public static bool GetKeyDown(KeyCode key) => key == KeyCode.Escape && escape;
    }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static int loadedLevel { get; internal set; }

        /// <summary>The scene changes at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            // A name not in Scenes gives -1, which fails in Load at the frame's end; Unity logs an
            // error and keeps the current scene.
            LoadLevel(Host.Scenes.FindIndex(s => s.name == name));
        }

        public static void LoadLevel(int index)
        {
            Host.pending = index;
        }

        public static void OpenURL(string url)
        {
            Host.Say("open url " + url);
        }

        public static void Quit()
        {
            Host.Say("quit");
            Host.Quitting = true;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => prefs.TryGetValue(key, out object v) && v is float f ? f : 0;
        public static string GetString(string key) => prefs.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Host.Say("log " + message);
        }
    }
}
