// Stand-in for the Unity engine (UnityEngine): objects, components, lifecycle, maths, input and the small
// static helpers the game's scripts call. Written for this project from its callers; not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string _name;
        internal bool destroyed;

        public string name
        {
            get { Component c = this as Component; return c != null && c.gameObject != null ? c.gameObject.name : _name; }
            set { Component c = this as Component; if (c != null && c.gameObject != null) c.gameObject.name = value; else _name = value; }
        }

        // Unity defers Destroy to the end of the frame: here the object is out of play at once (no Update,
        // not found by GameObject.Find) and is taken out of its lists at the end of the frame.
        public static void Destroy(Object obj)
        {
            if (obj == null || obj.destroyed) return;
            if (obj is Transform) { Console.Error.WriteLine("Destroying Transform component is not permitted."); return; }
            if (!Engine.inFrame) { DestroyImmediate(obj); return; }
            obj.destroyed = true;
            Engine.pending.Add(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (obj == null) return;
            if (obj is Transform) { Console.Error.WriteLine("Destroying Transform component is not permitted."); return; }
            obj.destroyed = true;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                GameObject.live.Remove(go);
                foreach (Component c in go.components) { c.destroyed = true; if (c is MonoBehaviour) Engine.behaviours.Remove((MonoBehaviour)c); }
                return;
            }
            Component comp = obj as Component;
            if (comp != null)
            {
                if (comp.gameObject != null) comp.gameObject.components.Remove(comp);
                if (comp is MonoBehaviour) Engine.behaviours.Remove((MonoBehaviour)comp);
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        private readonly Transform _transform;

        public GameObject(string name) : this(name, new Type[0]) { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            live.Add(this);
            _transform = (Transform)AddComponent(typeof(Transform));
            if (components != null)
                foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get { return _transform; } }
        public string tag { get; set; } = "Untagged";

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        internal Component AddComponent(Type type)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
                throw new ArgumentException("AddComponent: not a component type: " + type);
            if (type == typeof(TextMesh) && GetComponent<MeshRenderer>() == null) AddComponent(typeof(MeshRenderer));
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            components.Add(c);
            // Unlike Unity, where AddComponent calls Awake and OnEnable at once, this stub only
            // queues the behaviour; it gets Start and Update on the next Engine.Frame and no other
            // message.
            if (c is MonoBehaviour && !destroyed) Engine.behaviours.Add((MonoBehaviour)c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T) return (T)(object)c;
            return default(T);
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in live)
                if (!go.destroyed && go.name == name) return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner != null ? owner.transform : null; } }
        public T GetComponent<T>() { return owner != null ? owner.GetComponent<T>() : default(T); }
        internal bool IsLive { get { return !destroyed && owner != null && !owner.destroyed; } }

        // Calls the named method (any access level) on every MonoBehaviour of this GameObject, as Unity does.
        public void SendMessage(string methodName) { Send(methodName, null, false); }
        public void SendMessage(string methodName, object value) { Send(methodName, value, true); }

        private void Send(string methodName, object value, bool hasValue)
        {
            if (owner == null) return;
            bool received = false;
            foreach (Component c in owner.components.ToArray())
            {
                if (!(c is MonoBehaviour)) continue;
                for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    MethodInfo m = null;
                    foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == methodName && mi.GetParameters().Length <= 1 && (m == null || mi.GetParameters().Length == (hasValue ? 1 : 0))) m = mi;
                    if (m == null) continue;
                    received = true;
                    try { m.Invoke(c, m.GetParameters().Length == 1 ? new object[] { value } : null); }
                    catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                    break;
                }
            }
            if (!received) Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 eulerAngles { get; set; }
    }

    // Stand-in only: runs the game loop as Unity would, one frame per call.
    public static class Engine
    {
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Object> pending = new List<Object>();
        internal static bool inFrame;
        private static readonly Dictionary<Type, MethodInfo[]> messages = new Dictionary<Type, MethodInfo[]>();

        public static void Frame()
        {
            inFrame = true;
            try
            {
                MonoBehaviour[] now = behaviours.ToArray();
                foreach (MonoBehaviour b in now)
                    if (b.IsLive && b.enabled && !b.started) { b.started = true; Call(b, 0); }
                foreach (MonoBehaviour b in now)
                    if (b.IsLive && b.enabled && b.started) Call(b, 1);
            }
            finally
            {
                inFrame = false;
                Object[] gone = pending.ToArray();
                pending.Clear();
                foreach (Object o in gone) Object.DestroyImmediate(o);
            }
        }

        private static void Call(MonoBehaviour b, int which)
        {
            Type type = b.GetType();
            MethodInfo[] m;
            if (!messages.TryGetValue(type, out m))
            {
                m = new MethodInfo[] { Find(type, "Start"), Find(type, "Update") };
                messages[type] = m;
            }
            if (m[which] == null) return;
            // An IEnumerator Start is invoked here but its enumerator is dropped, so its body
            // never runs, whereas Unity runs such a Start as a coroutine.
            try { m[which].Invoke(b, null); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); } // Unity logs and goes on
        }

        private static MethodInfo Find(Type type, string name)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo mi = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (mi != null) return mi;
            }
            return null;
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect
    {
        private float _x, _y, _w, _h;
        public Rect(float x, float y, float width, float height) { _x = x; _y = y; _w = width; _h = height; }
        public float x { get { return _x; } }
        public float y { get { return _y; } }
        public float width { get { return _w; } }
        public float height { get { return _h; } }
    }

    public struct Bounds
    {
        private Vector3 _size;
        internal Bounds(Vector3 size) { _size = size; }
        public Vector3 size { get { return _size; } }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Sin(float f) { return (float)Math.Sin(f); }
        public static float Cos(float f) { return (float)Math.Cos(f); }
        public static float Abs(float f) { return Math.Abs(f); }
    }

    public static class Random
    {
        private static readonly System.Random rng = new System.Random();
        /// <summary>
        /// NextDouble gives 0 up to but not including 1; Unity's Random.value can also return 1.
        /// </summary>
        public static float value { get { return (float)rng.NextDouble(); } }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 640 by 1136 here, whereas Unity reports the real screen size.
        /// </summary>
        public static int width { get { return 640; } }
        public static int height { get { return 1136; } }
    }

    public static class Input
    {
        private static float px, py;
        private static bool down;
        public static Vector3 mousePosition { get { return new Vector3(px, py, 0); } }
        /// <summary>
        /// Only button 0 can be down in this stub; Unity also reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && down; }
        // Stand-in only: the host feeds the pointer (y-up screen pixels).
        public static void SetPointer(float x, float y, bool pressed) { px = x; py = y; down = pressed; }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard error only, where Unity writes to its console and log.
        /// </summary>
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public static class Application
    {
        /// <summary>
        /// Opens no browser, unlike Unity: it only prints the URL to standard output, the same
        /// stream the host's show command writes to.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    public static class WWW
    {
        public static string EscapeURL(string s) { return System.Web.HttpUtility.UrlEncode(s); }
    }

    public enum TextAlignment { Left, Center, Right }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        /// <summary>
        /// Play, Stop and PlayOneShot do nothing, so no sound is made and no state changes.
        /// </summary>
        public void Play() { }
        public void Stop() { }
        public void PlayOneShot(AudioClip clip) { }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string last = path;
            int slash = path.LastIndexOf('/');
            if (slash >= 0) last = path.Substring(slash + 1);
            Object o = null;
            // Unlike Unity's Resources.Load, which returns null for a missing asset, a texture,
            // clip or font is made even with no file. A missing PNG gives 64 by 64, and a present
            // one gives the width and height read big-endian from header bytes 16 and 20.
            if (typeof(T) == typeof(Texture2D))
            {
                int w = 64, h = 64;
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
                if (File.Exists(file))
                {
                    byte[] head = new byte[24];
                    int n;
                    using (FileStream fs = File.OpenRead(file)) n = fs.Read(head, 0, 24);
                    if (n == 24) { w = BigEndian(head, 16); h = BigEndian(head, 20); }
                }
                o = new Texture2D(w, h);
            }
            else if (typeof(T) == typeof(AudioClip)) o = new AudioClip();
            else if (typeof(T) == typeof(Font)) o = new Font();
            if (o != null) o.name = last;
            return (T)o;
        }

        private static int BigEndian(byte[] b, int i) { return (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3]; }
    }
}
