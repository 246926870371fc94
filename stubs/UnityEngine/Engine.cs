// Stand-in for the Unity engine (UnityEngine): the frame loop, the scene table and the printed screen,
// with Time, Input, PlayerPrefs, Application and Screen. Engine is the host's side: example/ registers
// the scenes, presses the keys and runs the frames that Unity's player would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<(double at, Object obj)> destroys = new List<(double, Object)>();
        static readonly Dictionary<string, (int index, Action build)> scenes = new Dictionary<string, (int, Action)>();
        internal static double time, clock;
        internal static int frame;
        internal static bool building;
        internal static string pendingLoad;
        static TextWriter output;

        public static bool Quitting { get; internal set; }

        /// <summary>Every object in the scene, active or not, for the host's show.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

        /// <summary>Starts afresh: no objects, no scenes, time at zero, PlayerPrefs read from prefsFile if named.</summary>
        public static void Reset(TextWriter screen, string prefsFile)
        {
            objects.Clear(); routines.Clear(); destroys.Clear(); scenes.Clear(); Physics.Clear();
            time = clock = 0; frame = 0; pendingLoad = null; Quitting = false; output = screen;
            Time.timeScale = 1; Time.deltaTime = 0; Application.loadedLevel = 0;
            Screen.width = 1280; Screen.height = 720; Screen.fullScreen = false; Screen.sleepTimeout = SleepTimeout.SystemSetting;
            Input.Clear();
            PlayerPrefs.Open(prefsFile);
        }

        public static void AddScene(string name, int buildIndex, Action build) { scenes[name] = (buildIndex, build); }

        /// <summary>An object that is not in the scene, only copied by Instantiate.</summary>
        public static GameObject Prefab(GameObject go)
        {
            go.prefab = true;
            objects.Remove(go);
            foreach (var child in go.transform.children) Prefab(child.gameObject);
            return go;
        }

        public static void Press(KeyCode key) { Input.Set(key, true); }

        public static void Release(KeyCode key) { Input.Set(key, false); }

        public static void MoveMouse(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }

        internal static void Log(string message)
        {
            if (!building) output?.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0,6:0.00}] {1}", clock, message));
        }

        /// <summary>Unloads every object not kept by DontDestroyOnLoad and builds the named scene.</summary>
        public static void Load(string name)
        {
            var scene = scenes[name];
            foreach (var go in objects.ToArray())
                if (go.transform.parent == null && !go.kept) Kill(go);
            building = true;
            try { scene.build(); } finally { building = false; }
            Application.loadedLevel = scene.index;
            Log("scene " + name + " loaded");
            foreach (var go in objects.ToArray())
                if (go.transform.parent == null) go.Wake();
        }

        /// <summary>Runs one frame of the given length, in Unity's order.</summary>
        public static void Frame(float seconds)
        {
            frame++;
            clock += seconds;
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            Input.NextFrame();
            foreach (var b in Behaviours(false))
            {
                b.started = true;
                if (b.Call("Start") is IEnumerator routine) b.StartCoroutine(routine);
            }
            Physics.Step();
            foreach (var b in Behaviours(true)) b.Call("Update");
            foreach (var c in routines.ToArray())
                if (routines.Contains(c) && c.frame != frame && time >= c.resumeAt - 1e-6) c.Step();
            foreach (var b in Behaviours(true)) b.Call("LateUpdate");
            foreach (var d in destroys.ToArray())
                if (d.at <= time + 1e-6) { destroys.Remove(d); Destroy(d.obj); }
            if (pendingLoad != null) { var name = pendingLoad; pendingLoad = null; Load(name); }
        }

        internal static IEnumerable<GameObject> Live() { return objects.ToArray().Where(go => !go.destroyed && go.activeInHierarchy); }

        static IEnumerable<MonoBehaviour> Behaviours(bool started)
        {
            foreach (var go in objects.ToArray())
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour b && !b.destroyed && !go.destroyed && go.activeInHierarchy && b.enabled && b.awake && b.started == started)
                        yield return b;
        }

        static void Destroy(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                Log("destroyed " + go.name);
                go.transform.parent?.children.Remove(go.transform);
                Kill(go);
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
                routines.RemoveAll(r => r.owner == c);
            }
        }

        static void Kill(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            routines.RemoveAll(r => r.owner.gameObject == go);
            foreach (var c in go.components) c.destroyed = true;
            foreach (var child in go.transform.children) Kill(child.gameObject);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    /// <summary>
    /// Holds only eight keys, where Unity's KeyCode covers the whole keyboard, mouse and joysticks,
    /// so the host's press accepts just these names.
    /// </summary>
    public enum KeyCode { None, Space, Escape, UpArrow, DownArrow, RightArrow, LeftArrow, Mouse0 }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly List<(KeyCode key, bool pressed)> pending = new List<(KeyCode, bool)>();

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        /// <summary>
        /// Parses the KeyCode member name, ignoring case, so "uparrow" works here; Unity reads its
        /// own key names instead, such as "up" for the up arrow.
        /// </summary>
        public static bool GetKeyDown(string name) { return GetKeyDown(Enum.Parse<KeyCode>(name, true)); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        /// <summary>
        /// Mouse0 is the only mouse key here, so buttons 1 and 2 map to values with no name, where
        /// Unity has Mouse1 and Mouse2.
        /// </summary>
        public static bool GetMouseButton(int button) { return held.Contains(KeyCode.Mouse0 + button); }

        internal static void Set(KeyCode key, bool pressed) { pending.Add((key, pressed)); }

        internal static void NextFrame()
        {
            down.Clear(); up.Clear();
            foreach (var (key, pressed) in pending)
            {
                if (pressed && held.Add(key)) down.Add(key);
                if (!pressed && held.Remove(key)) up.Add(key);
            }
            pending.Clear();
        }

        internal static void Clear() { held.Clear(); down.Clear(); up.Clear(); pending.Clear(); mousePosition = Vector3.zero; }
    }

    /// <summary>Typed like Unity's: a key read as another type than it was saved gives the default.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
        public static float GetFloat(string key) { return values.TryGetValue(key, out var v) && v is float f ? f : 0f; }
        /// <summary>
        /// Every SetInt and DeleteAll rewrites the whole file at once; Unity keeps changes in
        /// memory until PlayerPrefs.Save or quitting.
        /// </summary>
        public static void SetInt(string key, int value) { values[key] = value; Save(); }
        public static void DeleteAll() { values.Clear(); Save(); }

        internal static void Open(string path)
        {
            values.Clear();
            file = path;
            if (file == null || !File.Exists(file)) return;
            foreach (var line in File.ReadAllLines(file))
            {
                var part = line.Split('\t');
                if (part.Length == 3)
                    values[part[0]] = part[1] == "float" ? float.Parse(part[2], CultureInfo.InvariantCulture) : (object)int.Parse(part[2], CultureInfo.InvariantCulture);
            }
        }

        static void Save()
        {
            if (file != null)
                File.WriteAllLines(file, values.Select(kv => kv.Key + "\t" + (kv.Value is float ? "float" : "int") + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Takes effect at the end of the frame; the last request wins.</summary>
        public static void LoadLevel(string name) { Engine.pendingLoad = name; }

        /// <summary>
        /// Only logs the address; Unity opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url) { Engine.Log("opens " + url); }

        public static void Quit() { Engine.Log("quit"); Engine.Quitting = true; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1, SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width = 1280, height = 720, sleepTimeout = SleepTimeout.SystemSetting;
        public static bool fullScreen;

        public static void SetResolution(int w, int h, bool full)
        {
            width = w; height = h; fullScreen = full;
            Engine.Log("screen " + w + "x" + h + (full ? " full screen" : " windowed"));
        }
    }
}
