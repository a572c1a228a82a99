// Stand-in for Unity's player host (not the engine): the frame loop, time, input and scenes, driven by the start or tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        static readonly Dictionary<string, Action> _scenes = new Dictionary<string, Action>();
        static string _dataFolder = "data";

        public static string DataFolder
        {
            get => Path.GetFullPath(_dataFolder);
            set => _dataFolder = value;
        }

        public static string[] CommandLine { get; set; } = Environment.GetCommandLineArgs();
        public static Thread MainThread { get; private set; } = Thread.CurrentThread;
        public static bool QuitRequested { get; internal set; }
        public static Vector3 MousePosition { get; set; }
        public static event Action FrameStarted;

        public static IEnumerable<GameObject> Roots => Runtime.Objects.Where(o => o.transform.parent == null).ToList();

        public static void RegisterScene(string name, Action build) => _scenes[name] = build;

        internal static Action SceneBuilder(string name) => _scenes.TryGetValue(name, out var b) ? b : null;

        public static void SetKey(KeyCode key, bool down)
        {
            if (down)
            {
                Input.HostKeys.Add(key);
            }
            else
            {
                Input.HostKeys.Remove(key);
            }
        }

        public static void SetMouseButton(int button, bool down) => Input.HostButtons[button] = down;

        public static void SetScroll(Vector2 delta) => Input.HostScroll = delta;

        public static void Frame(float deltaTime)
        {
            MainThread = Thread.CurrentThread;
            Time.Advance(deltaTime);
            Input.Advance();
            FrameStarted?.Invoke();
            SceneManager.LoadPending();
            Runtime.RunFrame();
        }

        public static void Reset()
        {
            foreach (var go in Runtime.Objects.Where(o => o.transform.parent == null).ToList())
            {
                Runtime.DestroyNow(go);
            }
            Runtime.Objects.Clear();
            Runtime.Behaviours.Clear();
            Runtime.Coroutines.Clear();
            Runtime.Invokes.Clear();
            Runtime.Destroys.Clear();
            _scenes.Clear();
            SceneManager.Clear();
            Time.Clear();
            Input.Clear();
            PlayerPrefs.Clear();
            QuitRequested = false;
            MousePosition = Vector3.zero;
            MainThread = Thread.CurrentThread;
        }
    }

    public class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        /// <summary>
        /// Internal here; Unity's Time.frameCount is public and read-only.
        /// </summary>
        internal static int frameCount;

        internal static void Advance(float dt)
        {
            frameCount++;
            deltaTime = dt;
            time += dt;
        }

        internal static void Clear()
        {
            frameCount = 0;
            deltaTime = 0;
            time = 0;
        }
    }

    public class Input
    {
        internal static readonly HashSet<KeyCode> HostKeys = new HashSet<KeyCode>();
        internal static readonly bool[] HostButtons = new bool[3];
        internal static Vector2 HostScroll;
        static HashSet<KeyCode> _keys = new HashSet<KeyCode>();
        static HashSet<KeyCode> _lastKeys = new HashSet<KeyCode>();
        static bool[] _buttons = new bool[3];
        static bool[] _lastButtons = new bool[3];
        static Vector2 _scroll;

        internal static void Advance()
        {
            _lastKeys = _keys;
            _keys = new HashSet<KeyCode>(HostKeys);
            _lastButtons = _buttons;
            _buttons = (bool[])HostButtons.Clone();
            _scroll = HostScroll;
            HostScroll = Vector2.zero;
        }

        internal static void Clear()
        {
            HostKeys.Clear();
            Array.Clear(HostButtons);
            HostScroll = Vector2.zero;
            _keys.Clear();
            _lastKeys.Clear();
            _buttons = new bool[3];
            _lastButtons = new bool[3];
            _scroll = Vector2.zero;
        }

        public static bool GetKey(KeyCode key) => _keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => _keys.Contains(key) && !_lastKeys.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !_keys.Contains(key) && _lastKeys.Contains(key);

        // Unity key names: "1" is Alpha1, "a" is A, "left shift" is LeftShift.
        public static bool GetKeyDown(string name) => GetKeyDown(
            name.Length == 1 && char.IsDigit(name[0]) ? KeyCode.Alpha0 + (name[0] - '0') :
            Enum.TryParse<KeyCode>(name.Replace(" ", ""), true, out var key) ? key :
            throw new ArgumentException($"Input Key named: {name} is unknown"));

        public static bool GetMouseButtonDown(int button) => _buttons[button] && !_lastButtons[button];
        public static bool GetMouseButtonUp(int button) => !_buttons[button] && _lastButtons[button];

        /// <summary>
        /// Only the scroll wheel axis is set up here; Unity also reads every axis defined in its
        /// Input Manager, such as the default Horizontal and Vertical, and throws this way only for
        /// undefined names.
        /// </summary>
        public static float GetAxisRaw(string axisName) =>
            axisName == "Mouse ScrollWheel" ? _scroll.y : throw new ArgumentException($"Input Axis {axisName} is not setup.");
    }

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt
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

    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public class SceneManager
    {
        static Scene _active = new Scene("");
        static string _pending;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        public static Scene GetActiveScene() => _active;

        public static void LoadScene(string sceneName) => _pending = sceneName;

        internal static void LoadPending()
        {
            var name = _pending;
            _pending = null;
            if (name == null)
            {
                return;
            }
            var build = Host.SceneBuilder(name);
            if (build == null)
            {
                Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (var go in Runtime.Objects.Where(o => o.transform.parent == null && !o._keep).ToList())
            {
                Runtime.DestroyNow(go);
            }
            var old = _active;
            _active = new Scene(name);
            build();
            sceneLoaded?.Invoke(_active, LoadSceneMode.Single);
            activeSceneChanged?.Invoke(old, _active);
        }

        internal static void Clear()
        {
            _active = new Scene("");
            _pending = null;
            sceneLoaded = null;
            activeSceneChanged = null;
        }
    }
}
