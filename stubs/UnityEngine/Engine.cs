// Stand-in for the Unity player loop (not a Unity type): keeps the scene's objects and runs them frame
// by frame — Start, FixedUpdate with 2D physics, Update, coroutines, animation events, Destroy at frame
// end, scene loads — and feeds the simulated input that the player or a test sets.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame advances game time by exactly this amount, whereas Unity measures deltaTime
        /// from the real time that elapsed between frames.
        /// </summary>
        public const float FrameTime = 1f / 60f;
        public const float FixedTime = 0.02f;

        public static Action<string> SceneBuilder;
        public static string ActiveScene;

        static readonly List<GameObject> _objects = new List<GameObject>();
        static readonly List<(Object obj, float at)> _destroy = new List<(Object, float)>();
        static readonly List<(Animator anim, string parameter, float at, string method)> _events = new List<(Animator, string, float, string)>();
        static string _pendingScene;
        static float _fixedAccumulator;
        static bool _inFrame;
        static Queue<Input.State> _input = new Queue<Input.State>();

        internal static void Register(GameObject go) { _objects.Add(go); }

        public static int LiveCount { get { return _objects.Count(g => g.InScene); } }

        internal static IEnumerable<GameObject> LiveObjects()
        {
            return _objects.Where(g => g.InScene).ToList();
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in LiveObjects())
                if (go.activeInHierarchy)
                    foreach (Component c in go._components.ToList())
                        if (c is MonoBehaviour mb && mb.isActiveAndEnabled) list.Add(mb);
            return list;
        }

        public static GameObject NewPrefab(string name)
        {
            var go = new GameObject(name);
            go._isPrefab = true;
            _objects.Remove(go);
            return go;
        }

        public static T Find<T>() where T : Component { return Object.FindObjectOfType<T>(); }

        public static void Reset()
        {
            foreach (GameObject go in _objects.ToList()) DestroyNow(go);
            _objects.Clear();
            _destroy.Clear();
            _events.Clear();
            _input.Clear();
            _pendingScene = null;
            _fixedAccumulator = 0f;
            ActiveScene = null;
            Time.time = 0f;
            Time.frameCount = 0;
            Time.timeScale = 1f;
            Input.Current = new Input.State();
            PlayerPrefs.Reload();
        }

        internal static void ScheduleDestroy(Object obj, float t) { _destroy.Add((obj, Time.time + t)); }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform._children.ToList()) DestroyNow(child.gameObject);
                foreach (Component c in go._components.ToList())
                    if (c is MonoBehaviour mb && mb._awoken && !c._destroyed)
                    {
                        mb.Message("OnDestroy");
                        mb.StopAllCoroutines();
                    }
                foreach (Component c in go._components) c._destroyed = true;
                go._destroyed = true;
                if (go.transform._parent != null) go.transform._parent._children.Remove(go.transform);
                _objects.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb && mb._awoken) mb.Message("OnDestroy");
                if (c is MonoBehaviour m2) m2.StopAllCoroutines();
                c._destroyed = true;
                c.gameObject._components.Remove(c);
            }
            else obj._destroyed = true;
        }

        internal static void LoadScene(string name)
        {
            if (_inFrame) _pendingScene = name;
            else DoLoad(name);
        }

        static void DoLoad(string name)
        {
            foreach (GameObject go in _objects.ToList())
                if (go.transform._parent == null && !go._dontDestroy && !go._destroyed) DestroyNow(go);
            _events.RemoveAll(e => e.anim == null);
            ActiveScene = name;
            if (SceneBuilder == null) throw new InvalidOperationException("No scene builder set for " + name);
            SceneBuilder(name);
        }

        /// <summary>
        /// Animation events are timed from the moment a parameter is set, with the delay divided by
        /// speed, rather than from clip playback as in Unity; any pending event for the same
        /// parameter is dropped first.
        /// </summary>
        internal static void AnimatorChanged(Animator anim, string parameter, object value)
        {
            _events.RemoveAll(e => ReferenceEquals(e.anim, anim) && e.parameter == parameter);
            foreach (Animator.Event ev in anim.Events)
                if (ev.parameter == parameter && (ev.value == null || Equals(ev.value, value)) && anim.TriggersBefore >= ev.skip)
                    _events.Add((anim, parameter, Time.time + ev.seconds / Math.Max(anim.speed, 1e-4f), ev.method));
        }

        public static void Frame()
        {
            _inFrame = true;
            try
            {
                Input.Current = _input.Count > 0 ? _input.Dequeue() : Input.Current.Next();
                Time.deltaTime = FrameTime * Time.timeScale;
                Time.time += Time.deltaTime;
                Time.frameCount++;

                foreach (MonoBehaviour mb in Behaviours())
                    if (!mb._started && mb.isActiveAndEnabled)
                    {
                        mb._started = true;
                        mb.Message("Start");
                    }

                _fixedAccumulator += Time.deltaTime;
                while (_fixedAccumulator >= FixedTime - 1e-6f)
                {
                    _fixedAccumulator -= FixedTime;
                    foreach (MonoBehaviour mb in Behaviours())
                        if (mb._started && mb.isActiveAndEnabled) mb.Message("FixedUpdate");
                    Physics2D.Step(FixedTime);
                }

                // Update is the last per-frame message sent here, whereas Unity would also call
                // LateUpdate after it.
                foreach (MonoBehaviour mb in Behaviours())
                    if (mb._started && mb.isActiveAndEnabled) mb.Message("Update");

                // Only active, enabled behaviours step their coroutines here, so a disabled
                // behaviour's coroutines wait, whereas Unity keeps running the coroutines of a
                // behaviour that is merely disabled.
                foreach (MonoBehaviour mb in Behaviours())
                {
                    foreach (Coroutine c in mb._coroutines.ToList())
                        if (mb.isActiveAndEnabled) c.Step();
                    mb._coroutines.RemoveAll(c => c.Done);
                }

                var due = _events.Where(e => e.at <= Time.time + 1e-5f).ToList();
                _events.RemoveAll(e => due.Contains(e));
                foreach (var e in due)
                    if (e.anim != null && e.anim.gameObject.activeInHierarchy && e.anim.gameObject.InScene)
                        e.anim.gameObject.SendMessage(e.method, null, SendMessageOptions.DontRequireReceiver);

                var dead = _destroy.Where(d => d.at <= Time.time + 1e-5f).ToList();
                _destroy.RemoveAll(d => dead.Contains(d));
                foreach (var d in dead) DestroyNow(d.obj);
            }
            finally
            {
                _inFrame = false;
            }
            if (_pendingScene != null)
            {
                string name = _pendingScene;
                _pendingScene = null;
                DoLoad(name);
            }
        }

        // What a phone's engine sends the live behaviours when the app leaves the screen.
        public static void ApplicationPause(bool pause)
        {
            foreach (MonoBehaviour mb in Behaviours()) mb.Message("OnApplicationPause", pause);
        }

        public static void Run(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < frames; i++) Frame();
        }

        static Vector2 ToScreen(float x, float y)
        {
            Camera cam = Camera.main;
            return cam != null ? (Vector2)cam.WorldToScreenPoint(new Vector3(x, y, 0f)) : new Vector2(x, y);
        }

        public static void Click()
        {
            _input.Enqueue(new Input.State { mouseDown = true });
            Frame();
        }

        public static void Tap(float x, float y) { Drag(x, y, x, y, 0f); }

        public static void Hold(float x, float y, float seconds) { Drag(x, y, x, y, seconds); }

        public static void Drag(float x1, float y1, float x2, float y2, float seconds)
        {
            Vector2 a = ToScreen(x1, y1), b = ToScreen(x2, y2);
            int frames = (int)Math.Round(seconds / FrameTime);
            _input.Enqueue(Input.State.Touch(TouchPhase.Began, a, Vector2.zero));
            Frame();
            Vector2 last = a;
            for (int i = 1; i <= frames; i++)
            {
                Vector2 p = Vector2.Lerp(a, b, (float)i / frames);
                _input.Enqueue(Input.State.Touch(p == last ? TouchPhase.Stationary : TouchPhase.Moved, p, p - last));
                last = p;
                Frame();
            }
            _input.Enqueue(Input.State.Touch(TouchPhase.Ended, b, Vector2.zero));
            Frame();
        }

        // Presses the k-th (1-based, in hierarchy order) active, interactable button of that name under
        // a Canvas; without k the one drawn on top, the last.
        public static bool Press(string name, int k = 0)
        {
            var buttons = new List<UI.Button>();
            foreach (GameObject go in Hierarchy())
            {
                UI.Button button = go.name == name ? go.GetComponent<UI.Button>() : null;
                if (button != null && button.interactable && button.isActiveAndEnabled && go.GetComponentInParent<Canvas>() != null)
                    buttons.Add(button);
            }
            if (buttons.Count == 0 || k > buttons.Count) return false;
            buttons[k > 0 ? k - 1 : buttons.Count - 1].onClick.Invoke();
            Frame();
            return true;
        }

        // The scene's active objects, in hierarchy order.
        static List<GameObject> Hierarchy()
        {
            var list = new List<GameObject>();
            foreach (GameObject go in _objects.Where(g => g.InScene && g.transform._parent == null).ToList()) AddTree(go, list);
            return list;
        }

        static void AddTree(GameObject go, List<GameObject> list)
        {
            if (!go.activeInHierarchy) return;
            list.Add(go);
            foreach (Transform child in go.transform._children.ToList()) AddTree(child.gameObject, list);
        }

        // The texts drawn: under a Canvas, in hierarchy order.
        public static List<string> ShowTexts()
        {
            var lines = new List<string>();
            foreach (GameObject go in Hierarchy())
            {
                UI.Text text = go.GetComponent<UI.Text>();
                if (text != null && text.enabled && !string.IsNullOrEmpty(text.text) && go.GetComponentInParent<Canvas>() != null)
                    lines.Add(PathOf(go.transform) + ": " + text.text.Replace("\n", " / "));
            }
            return lines;
        }

        static string PathOf(Transform t) { return t._parent == null ? t.gameObject.name : PathOf(t._parent) + "/" + t.gameObject.name; }
    }
}
