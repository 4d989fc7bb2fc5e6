// Stand-in for the Unity engine: its static services (PlayerPrefs, Input, Screen, Random, Time,
// Application, Debug, SceneManager) and, in Host, the host's side that Unity keeps to itself:
// registering scenes, running frames, and giving taps and keys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// PlayerPrefs are kept in memory only and are lost when the process ends, unlike Unity,
        /// which saves them. Only ints are kept here.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButtonDown(int button) => button == 0 && Host.mouseDown;
        public static bool GetKeyDown(KeyCode key) => Host.keysDown.Contains(key);
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => maxExclusive <= minInclusive ? minInclusive : random.Next(minInclusive, maxExclusive);
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Application
    {
        public static void Quit() => Host.quit = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
        internal static string loading, activeScene = "";
        internal static bool mouseDown;

        // Set by Application.Quit, so that the host stops.
        public static bool quit { get; internal set; }

        // What builds the scene of that name when SceneManager.LoadScene asks for it.
        public static void Register(string sceneName, Action build) => scenes[sceneName] = build;

        // A touch at that screen position: Input.GetMouseButtonDown(0) is true in the next frame.
        public static void Tap(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            mouseDown = true;
        }

        // A key held down, or let go: Input.GetKeyDown is true in the next frame alone after it goes down.
        public static void Hold(KeyCode key, bool held)
        {
            if (!held) keys.Remove(key);
            else if (keys.Add(key)) keysDown.Add(key);
        }

        // One frame: Awake and Start once before a component's first frame, FixedUpdate, then Update
        // on each component active in the hierarchy; then what was destroyed goes, and a scene
        // asked for is loaded.
        public static void Frame(float deltaTime = 0.02f)
        {
            Time.deltaTime = deltaTime;
            var live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();
            // Awake waits here for the first frame in which the object is active, unlike Unity,
            // which calls it when the object is created or loaded.
            foreach (var c in live.Where(c => !c.awoken)) { c.awoken = true; Call(c, "Awake", null); }
            foreach (var c in live.Where(c => !c.started)) { c.started = true; Call(c, "Start", null); }
            foreach (var c in live) if (c.gameObject.activeInHierarchy) Call(c, "FixedUpdate", null);
            foreach (var c in live) if (c.gameObject.activeInHierarchy) Call(c, "Update", null);
            objects.RemoveAll(o => o.destroyed);
            mouseDown = false;
            keysDown.Clear();
            if (loading == null)
                return;
            objects.Clear();
            activeScene = loading;
            loading = null;
            if (scenes.TryGetValue(activeScene, out var build))
                build();
        }

        // An empty scene, no scenes registered, no input and empty PlayerPrefs: for tests.
        public static void Reset()
        {
            objects.Clear();
            scenes.Clear();
            keys.Clear();
            keysDown.Clear();
            loading = null;
            activeScene = "";
            mouseDown = quit = false;
            PlayerPrefs.DeleteAll();
            Screen.SetResolution(1080, 1920, true);
        }

        internal static void Call(Component c, string method, object value)
        {
            var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name => Host.activeScene;
        public GameObject[] GetRootGameObjects() => Host.objects.Where(o => o.transform.parent == null).ToArray();
    }

    public static class SceneManager
    {
        // Carried out at the end of the frame: every object goes and the registered scene is built.
        public static void LoadScene(string sceneName) => Host.loading = sceneName;
        public static Scene GetActiveScene() => new Scene();
    }
}
