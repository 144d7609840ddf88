// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): no rendering, physics or
// input, only the members the scripts call and the lifecycle they rest on. Engine.Run drives frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        /// <summary>
        /// Unlike Unity, which destroys at the end of the frame and takes child objects with a
        /// GameObject, this stub destroys at once and, for a GameObject, only its own components.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is Component c) { c.Sleep(); c.gameObject.components.Remove(c); }
            if (o is GameObject g) { g.components.ForEach(x => { x.Sleep(); x.destroyed = true; }); Engine.Objects.Remove(g); }
            o.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.Objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (activeInHierarchy && !Engine.loading) c.Wake();
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!Engine.loading && was != activeInHierarchy) Engine.Changed(this, value);
        }

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public void SendMessage(string method, object value = null)
        {
            if (!Receive(method, value)) Debug.Log($"SendMessage {method} has no receiver on {name}!");
        }

        public void SendMessageUpwards(string method, object value = null)
        {
            bool got = false;
            for (var t = transform; t != null; t = t.parent) got |= t.gameObject.Receive(method, value);
            if (!got) Debug.Log($"SendMessage {method} has no receiver on {name}!");
        }

        bool Receive(string method, object value)
        {
            bool got = false;
            foreach (var c in components.ToList())
            {
                var m = Engine.Method(c.GetType(), method);
                if (m == null) continue;
                got = true;
                var p = m.GetParameters();
                // As the engine does, a value that does not fit the parameter's type is not delivered.
                if (p.Length == 1 && value != null && !p[0].ParameterType.IsInstanceOfType(value))
                    Debug.Log($"Failed to call function {method} of class {c.GetType().Name}: {value.GetType().Name} does not fit {p[0].ParameterType.Name}");
                else m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, p.Length == 0 ? null : new[] { value }, null);
            }
            return got;
        }
    }

    public class Component : Object
    {
        internal bool awoken, live, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public bool CompareTag(string tag) => gameObject.tag == tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal void Wake()
        {
            if (!awoken) { awoken = true; Engine.Call(this, "Awake"); }
            if (!live) { live = true; Engine.Call(this, "OnEnable"); }
        }

        internal void Sleep()
        {
            if (live) { live = false; Engine.Call(this, "OnDisable"); }
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Unlike Unity, which returns a Coroutine and logs an error when the object is inactive,
        /// this stub returns nothing and drops such a routine silently.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Step(new Engine.Routine { owner = this, it = routine });

        public void Invoke(string method, float delay) => Engine.Step(new Engine.Routine { owner = this, it = Later(method, delay), invoke = true });

        IEnumerator Later(string method, float delay)
        {
            yield return new WaitForSeconds(delay);
            Engine.Call(this, method);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>The engine's part: the objects of the open scene, their frames and their timers.</summary>
    public static class Engine
    {
        internal class Routine { public MonoBehaviour owner; public IEnumerator it; public bool invoke; public float at; }

        public static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static bool loading;
        internal static int frame;
        internal static float time => frame * Time.deltaTime;

        /// <summary>Runs the frames of that many seconds at the fixed step, never waiting on the clock.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / Time.deltaTime); n > 0; n--) Frame();
        }

        static void Frame()
        {
            frame++;
            var live = Objects.ToList().SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in live.Where(b => b.live && !b.started)) { b.started = true; Call(b, "Start"); }
            foreach (var b in live.Where(b => b.live && b.started)) Call(b, "Update");
            foreach (var r in routines.ToList().Where(r => time >= r.at - 1e-4f)) Step(r);
        }

        internal static void Step(Routine r)
        {
            routines.Remove(r);
            if (r.owner.destroyed || !r.invoke && !r.owner.gameObject.activeInHierarchy) return;
            try { if (!r.it.MoveNext()) return; }
            catch (Exception e) { Engine.Log(e); return; }
            r.at = time + (r.it.Current is WaitForSeconds w ? w.seconds : 0f);
            routines.Add(r);
        }

        internal static void Changed(GameObject g, bool on)
        {
            foreach (var c in g.components.ToList()) if (on) c.Wake(); else c.Sleep();
            foreach (var t in g.transform.children.ToList()) if (t.gameObject.activeSelf) Changed(t.gameObject, on);
        }

        internal static MethodInfo Method(Type type, string name) =>
            type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);

        // As in the engine, an exception in a callback is logged and the frame goes on.
        internal static void Call(Component c, string name)
        {
            try { Method(c.GetType(), name)?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null); }
            catch (Exception e) { Log(e); }
        }

        internal static void Log(Exception e) => Debug.Log($"{e.GetType().Name}: {e.Message}");
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform mParent;
        public Vector3 localPosition, eulerAngles;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get => mParent;
            set { mParent?.children.Remove(this); mParent = value; value?.children.Add(this); }
        }

        /// <summary>
        /// Unity turns the rotation through quaternions and keeps eulerAngles within 0 to 360; this
        /// stub only adds the numbers, so at 20 degrees a second the y angle passes 360 after 18 s
        /// and keeps growing.
        /// </summary>
        public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t) => new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0f, 0f, 0f);
        public static Vector3 one => new Vector3(1f, 1f, 1f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1f, 1f, 1f, 1f);
    }

    public static class Mathf
    {
        public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.05 s, twenty frames to a second of game time; in Unity deltaTime varies from
        /// frame to frame.
        /// </summary>
        public static float deltaTime => 0.05f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Kept in memory for the run: nothing is written to disk.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out var v) ? (int)v : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static string GetString(string key) => prefs.TryGetValue(key, out var v) ? (string)v : "";
        public static void SetString(string key, string value) => prefs[key] = value;
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void Save() { }
        public static void DeleteAll() => prefs.Clear();
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// There is no clip and no sound, and isPlaying stays true once set; in Unity it turns
        /// false when the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; Debug.Log($"AudioSource {name} plays"); }
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
    }

    public class Sprite : Object { }

    public class Collider : Component { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>What the host registers: the code that builds each scene by name.</summary>
        public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        /// <summary>
        /// Unity completes LoadScene on the next frame; this stub tears down and rebuilds the scene
        /// inside the call, so code after it already sees the new objects.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            if (!builders.TryGetValue(sceneName, out var build)) { Debug.Log($"Scene '{sceneName}' couldn't be loaded"); return; }
            Debug.Log("LoadScene " + sceneName);
            Engine.Objects.ToList().ForEach(Object.Destroy);
            Engine.routines.Clear();
            Engine.loading = true;
            try { build(); } finally { Engine.loading = false; }
            foreach (var g in Engine.Objects.ToList().Where(g => g.activeInHierarchy)) g.components.ToList().ForEach(c => c.Wake());
        }
    }
}
