// Stand-in for Unity (UnityEngine): the player loop that a host drives (EngineLoop), and Time, Input, Screen,
// Application, PlayerPrefs, Debug, GUI, Resources and AndroidJavaClass, plain. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    // The host's part of the engine: loads the built scene, runs frames and sends the messages in Unity's order.
    public static class EngineLoop
    {
        private static readonly List<GameObject> s_objects = new List<GameObject>();
        private static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();
        private static bool s_loaded;
        private static GameObject s_mouseTarget;
        internal static int s_pass;

        public static bool quitRequested { get; internal set; }
        public static IReadOnlyList<GameObject> objects { get { return s_objects; } }

        internal static void Add(GameObject go)
        {
            s_objects.Add(go);
        }

        internal static void Remove(GameObject go)
        {
            s_objects.Remove(go);
            foreach (Transform child in go.transform)
            {
                Remove(child.gameObject);
            }
        }

        // A prefab: kept out of the scene; Object.Instantiate puts its copies in.
        public static void MarkAsset(GameObject go)
        {
            go.m_isAsset = true;
            s_objects.Remove(go);
            foreach (Transform child in go.transform)
            {
                MarkAsset(child.gameObject);
            }
        }

        // The scene is loaded: Awake and OnEnable for every active object.
        public static void Load()
        {
            s_loaded = true;
            foreach (GameObject go in s_objects.ToArray())
            {
                if (go.transform.parent == null && go.activeInHierarchy)
                {
                    Activate(go, true);
                }
            }
        }

        // The scene is unloaded: OnDisable for what is active, and every object is gone.
        public static void Clear()
        {
            foreach (GameObject go in s_objects.ToArray())
            {
                if (go.transform.parent == null)
                {
                    Activate(go, false);
                }
            }
            foreach (GameObject go in s_objects)
            {
                // Objects are only flagged destroyed and dropped here, with no OnDestroy message,
                // whereas Unity calls OnDestroy on the objects it unloads with a scene.
                go.m_destroyed = true;
            }
            s_objects.Clear();
            s_loaded = false;
            s_mouseTarget = null;
            Physics2D.s_contacts.Clear();
            GUI.labels.Clear();
        }

        internal static void Activate(GameObject go, bool active)
        {
            if (!s_loaded || go.m_isAsset)
            {
                return;
            }
            var behaviours = new List<MonoBehaviour>();
            Collect(go, behaviours);
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (active)
                {
                    Wake(behaviour);
                }
                else if (behaviour.m_awoken)
                {
                    if (behaviour.enabled)
                    {
                        Call(behaviour, "OnDisable");
                    }
                    behaviour.StopAllCoroutines();
                }
            }
        }

        internal static void Wake(MonoBehaviour behaviour)
        {
            if (!s_loaded)
            {
                return;
            }
            if (!behaviour.m_awoken)
            {
                behaviour.m_awoken = true;
                Call(behaviour, "Awake");
            }
            if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
            {
                Call(behaviour, "OnEnable");
            }
        }

        private static void Collect(GameObject go, List<MonoBehaviour> behaviours)
        {
            if (!go.activeSelf)
            {
                return;
            }
            foreach (Component component in go.m_components)
            {
                if (component is MonoBehaviour behaviour)
                {
                    behaviours.Add(behaviour);
                }
            }
            foreach (Transform child in go.transform)
            {
                Collect(child.gameObject, behaviours);
            }
        }

        internal static MethodInfo Find(Type type, string name)
        {
            string key = type.FullName + "." + name;
            if (!s_methods.TryGetValue(key, out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == name && m.GetParameters().Length <= 1)
                        {
                            method = m;
                            break;
                        }
                    }
                }
                s_methods[key] = method;
            }
            return method;
        }

        // Calls a message on a script; an exception is logged, as Unity does, and the loop goes on.
        internal static void Call(MonoBehaviour behaviour, string name, object argument = null)
        {
            MethodInfo method = Find(behaviour.GetType(), name);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 1 ? new[] { argument } : null);
            }
            catch (TargetInvocationException e)
            {
                Exception inner = e.InnerException;
                string[] stack = (inner.StackTrace ?? "").Split('\n');
                Debug.LogError(inner.GetType().Name + ": " + inner.Message + " " + stack[0].Trim());
            }
        }

        private static bool Live(MonoBehaviour behaviour)
        {
            return !behaviour.m_destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        private static List<MonoBehaviour> Behaviours()
        {
            var behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in s_objects)
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component component in go.m_components)
                    {
                        if (component is MonoBehaviour behaviour)
                        {
                            behaviours.Add(behaviour);
                        }
                    }
                }
            }
            return behaviours;
        }

        // One frame: Start, triggers, mouse messages, Update, coroutines, OnGUI, end-of-frame coroutines.
        public static void Frame()
        {
            if (!s_loaded)
            {
                Load();
            }
            Time.Advance();
            Input.BeginFrame();
            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (Live(behaviour) && !behaviour.m_started)
                {
                    behaviour.m_started = true;
                    Call(behaviour, "Start");
                }
            }
            Physics2D.Simulate();
            MouseMessages();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (Live(behaviour) && behaviour.m_started)
                {
                    Call(behaviour, "Update");
                }
            }
            StepCoroutines(false);
            GUI.labels.Clear();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (Live(behaviour) && behaviour.m_started)
                {
                    // OnGUI runs once per frame here; Unity calls it once for each GUI event, so
                    // at least a layout and a repaint pass per frame.
                    Call(behaviour, "OnGUI");
                }
            }
            s_pass++;
            StepCoroutines(true);
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / Time.fixedDeltaTime - 1e-3);
            for (int i = 0; i < frames && !quitRequested; i++)
            {
                Frame();
            }
        }

        private static void StepCoroutines(bool endOfFrame)
        {
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                foreach (Coroutine coroutine in behaviour.m_coroutines.ToArray())
                {
                    if (coroutine.Ready(endOfFrame))
                    {
                        coroutine.Advance();
                    }
                }
                behaviour.m_coroutines.RemoveAll(c => c.m_done);
            }
        }

        private static void MouseMessages()
        {
            // Only left-button OnMouseDown, OnMouseDrag and OnMouseUp are sent, and only to a 2D
            // collider hit under Camera.main. Unity also sends OnMouseEnter, OnMouseOver,
            // OnMouseExit and OnMouseUpAsButton and hits 3D colliders too.
            if (Input.GetMouseButtonDown(0))
            {
                Camera camera = Camera.main;
                Collider2D hit = camera == null ? null : Physics2D.Raycast(camera.ScreenToWorldPoint(Input.mousePosition), Vector2.zero).collider;
                s_mouseTarget = hit == null ? null : hit.gameObject;
                Send(s_mouseTarget, "OnMouseDown");
            }
            else if (Input.GetMouseButton(0))
            {
                Send(s_mouseTarget, "OnMouseDrag");
            }
            if (Input.GetMouseButtonUp(0))
            {
                Send(s_mouseTarget, "OnMouseUp");
                s_mouseTarget = null;
            }
        }

        private static void Send(GameObject target, string message)
        {
            if (target != null && target.activeInHierarchy)
            {
                target.SendMessage(message);
            }
        }
    }

    public static class Time
    {
        public static float fixedDeltaTime { get { return 0.02f; } }
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get { return time; } }
        public static int frameCount { get; private set; }

        internal static void Advance()
        {
            // Each frame lasts exactly fixedDeltaTime here, so 50 frames make one second of time.
            // In Unity, deltaTime is the measured frame time, and unscaledTime, unlike time,
            // ignores timeScale.
            deltaTime = fixedDeltaTime;
            time += fixedDeltaTime;
            frameCount++;
        }
    }

    // The mouse as the host feeds it before each frame.
    public static class Input
    {
        private static bool s_held;
        private static bool s_wasHeld;
        private static bool s_fedHeld;
        private static Vector3 s_fedPosition;

        public static Vector3 mousePosition { get; private set; }

        public static void Feed(Vector3 screenPosition, bool held)
        {
            s_fedPosition = screenPosition;
            s_fedHeld = held;
        }

        internal static void BeginFrame()
        {
            s_wasHeld = s_held;
            s_held = s_fedHeld;
            mousePosition = s_fedPosition;
        }

        /// <summary>
        /// Only button 0 is ever reported here; Unity also tracks the other mouse buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && s_held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && s_held && !s_wasHeld; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !s_held && s_wasHeld; }
    }

    public static class Screen
    {
        /// <summary>
        /// Both are settable here and start at 1920 by 1080; in Unity they are read-only and follow
        /// the actual window.
        /// </summary>
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public enum RuntimePlatform
    {
        Android = 11,
        LinuxPlayer = 13
    }

    public enum UserAuthorization
    {
        WebCam = 1
    }

    public enum LogType
    {
        Error = 0,
        Log = 3
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        // A desktop player unless the host says otherwise.
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static string identifier { get; set; } = "com.salon.hairgame";

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            // Unity ends the player; this only sets quitRequested, which Run checks before each
            // frame, so the current frame still finishes.
            EngineLoop.quitRequested = true;
        }

        // The webcam is granted here.
        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) { return new AsyncOperation(); }
        public static bool HasUserAuthorization(UserAuthorization mode) { return true; }

        internal static void Log(string message, LogType type)
        {
            Console.WriteLine(message);
            // Listeners always get an empty stack trace here, where Unity passes the call stack.
            logMessageReceived?.Invoke(message, "", type);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Application.Log(message?.ToString(), LogType.Log); }
        public static void LogError(object message) { Application.Log(message?.ToString(), LogType.Error); }
    }

    // Kept in a file in the folder that the host names, so that it lasts between starts.
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> s_values = new Dictionary<string, string>();
        private static string s_file;

        public static void UseFolder(string folder)
        {
            Directory.CreateDirectory(folder);
            s_file = Path.Combine(folder, "PlayerPrefs.txt");
            s_values.Clear();
            if (File.Exists(s_file))
            {
                foreach (string line in File.ReadAllLines(s_file))
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0)
                    {
                        s_values[line.Substring(0, tab)] = line.Substring(tab + 1);
                    }
                }
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            // Ints are kept as text, so GetInt also reads a key written by SetString when it
            // parses as a number; Unity keeps the types apart and returns the default.
            return s_values.TryGetValue(key, out string value) && int.TryParse(value, out int result) ? result : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return s_values.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

        public static void SetString(string key, string value)
        {
            s_values[key] = value;
            // Each set rewrites the whole file at once, while Unity holds changes in memory until
            // Save or a normal quit; before UseFolder, nothing is written at all.
            Save();
        }

        public static void Save()
        {
            if (s_file != null)
            {
                var lines = new List<string>();
                foreach (KeyValuePair<string, string> pair in s_values)
                {
                    lines.Add(pair.Key + "\t" + pair.Value);
                }
                File.WriteAllLines(s_file, lines);
            }
        }
    }

    public static class Resources
    {
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    // No Java runs here: each call is recorded and logged, and the default is returned.
    public class AndroidJavaClass
    {
        private readonly string m_className;
        public readonly List<string> calls = new List<string>();

        public AndroidJavaClass(string className)
        {
            m_className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            calls.Add(methodName);
            Debug.Log("AndroidJavaClass " + m_className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            CallStatic(methodName, args);
            return default(T);
        }
    }

    public enum TextAnchor
    {
        UpperLeft = 0,
        MiddleLeft = 3,
        MiddleRight = 5,
        LowerCenter = 7
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState();
    }

    // Labels drawn in this frame's OnGUI are kept so that the host can show them.
    public static class GUI
    {
        public static readonly List<string> labels = new List<string>();

        public static void Label(Rect position, string text, GUIStyle style)
        {
            labels.Add(text);
        }
    }
}
