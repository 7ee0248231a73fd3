// Stand-in for Unity's runtime services: Time, Debug, Input (one simulated touch and mouse button 0),
// Screen, Camera, Application, PlayerPrefs (one JSON file), JsonUtility, SceneManager and LayerMask.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Debug
    {
        // Where the log goes; the player prints it, a test may silence it.
        public static Action<string> Output = Console.WriteLine;

        public static void Log(object message) { Output?.Invoke(message?.ToString()); }
        public static void LogWarning(object message) { Output?.Invoke("Warning: " + message); }
        public static void LogError(object message) { Output?.Invoke("Error: " + message); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        internal sealed class State
        {
            public bool touching;
            public Touch touch;
            public bool mouseDown;

            public static State Touch(TouchPhase phase, Vector2 position, Vector2 delta)
            {
                return new State
                {
                    touching = true,
                    touch = new Touch { phase = phase, position = position, deltaPosition = delta },
                    mouseDown = phase == TouchPhase.Began,
                };
            }

            // The state of the frame after this one when nothing new is input.
            public State Next()
            {
                if (touching && touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
                    return Touch(TouchPhase.Stationary, touch.position, Vector2.zero);
                return new State();
            }
        }

        internal static State Current = new State();

        /// <summary>
        /// This stub has at most one touch, so the count is 0 or 1; Unity counts every finger on
        /// the screen.
        /// </summary>
        public static int touchCount { get { return Current.touching ? 1 : 0; } }

        public static Touch GetTouch(int index)
        {
            if (index != 0 || !Current.touching) throw new ArgumentException("Index out of bounds.");
            return Current.touch;
        }

        /// <summary>
        /// Only button 0 can be down here, and only in the frame the simulated touch begins; other
        /// buttons always give false, while Unity reads the real mouse.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && Current.mouseDown; }
    }

    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (GameObject go in Engine.LiveObjects())
                {
                    if (!go.activeInHierarchy) continue;
                    Camera c = go.GetComponent<Camera>();
                    if (c == null || !c.enabled) continue;
                    if (go.tag == "MainCamera") return c;
                    // With no camera tagged MainCamera, this stub falls back to the first active,
                    // enabled camera; Unity's Camera.main gives null then.
                    first = first ?? c;
                }
                return first;
            }
        }

        float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

        /// <summary>
        /// This stub assumes an orthographic camera and ignores its rotation; Unity's also handles
        /// perspective and rotated cameras.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x / Screen.width * 2f - 1f) * HalfWidth,
                               c.y + (p.y / Screen.height * 2f - 1f) * orthographicSize, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(((p.x - c.x) / HalfWidth + 1f) * 0.5f * Screen.width,
                               ((p.y - c.y) / orthographicSize + 1f) * 0.5f * Screen.height, p.z - c.z);
        }
    }

    public enum RuntimePlatform { OSXPlayer, IPhonePlayer, tvOS }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        // A phone platform, on which the game's restore path runs.
        public static RuntimePlatform platform { get { return RuntimePlatform.IPhonePlayer; } }
        // The billing and ad stand-ins stand for the network.
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> _values;

        static string FilePath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH");
                if (!string.IsNullOrEmpty(p)) return p;
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-game", "playerprefs.json");
            }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (_values == null)
                    _values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                return _values;
            }
        }

        internal static void Reload() { _values = null; }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out string v) ? v : defaultValue; }
        public static void SetString(string key, string value) { Values[key] = value; }

        public static void Save()
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            Directory.CreateDirectory(dir);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }

    // Public fields (and [SerializeField] ones), no properties, enums as numbers.
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions _options = new JsonSerializerOptions
        {
            IncludeFields = true,
            TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { FieldsOnly } },
        };

        static void FieldsOnly(JsonTypeInfo info)
        {
            if (info.Kind != JsonTypeInfoKind.Object) return;
            foreach (JsonPropertyInfo p in info.Properties.ToList())
                if (!(p.AttributeProvider is FieldInfo f) || f.IsStatic || (!f.IsPublic && !f.IsDefined(typeof(SerializeField))))
                    info.Properties.Remove(p);
        }

        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), _options); }

        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, _options); }
    }

    public struct LayerMask
    {
        // The project's layers (its tag manager settings).
        static readonly string[] _names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "UpsideBase", "NoCollisionUpsideBase", "Charactor_Dead" };

        public int value;

        public static int NameToLayer(string name) { return Array.IndexOf(_names, name); }

        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }
    }
}
