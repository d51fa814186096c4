// Plain stand-in for the Unity engine (UnityEngine): only the members the game's scripts call,
// and Host, the part Unity's player plays: it sends the scripts' messages by name, runs their
// coroutines and advances frames. No physics, rendering or sound: positions are plain values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnitySampleAssets.CrossPlatformInput;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        // A destroyed object compares equal to null and tests false, as in Unity.
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        internal Object CloneFields() { return (Object)MemberwiseClone(); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Host.Clone(original); }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original);
            Transform t = copy is GameObject go ? go.transform : ((Component)(Object)copy).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }

        // Takes effect at the end of the frame; the scripts only ever pass a delay of 0.
        public static void Destroy(Object obj, float t = 0) { if (obj) Host.destroying.Add(obj); }
        public static void DestroyImmediate(Object obj) { Host.DestroyNow(obj); }
        public static void DontDestroyOnLoad(Object target) { ((target as Component)?.gameObject ?? (GameObject)target).kept = true; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true, kept;
        public string tag = "Untagged";
        public Transform transform { get; internal set; }

        public GameObject(string name)
        {
            this.name = name;
            Host.objects.Add(this);
            AddComponent<Transform>();
        }

        // Active in the hierarchy; setting it switches this object alone, as SetActive does.
        public bool active
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.active); }
            set
            {
                if (destroyed) throw new InvalidOperationException("The GameObject " + name + " has been destroyed but is still being accessed.");
                bool was = active;
                activeSelf = value;
                if (active != was) Host.Activate(this, !was);
            }
        }

        /// <summary>
        /// Only an exact object name matches here; Unity's GameObject.Find also takes a path such
        /// as "parent/child", which in this stub matches nothing.
        /// </summary>
        public static GameObject Find(string name) { return Host.objects.FirstOrDefault(o => o.name == name && o.active); }
        /// <summary>
        /// A tag that was never defined gives null in this stub, where Unity throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) { return Host.objects.FirstOrDefault(o => o.tag == tag && o.active); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            if (c is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            components.Add(c);
            if (active && c is MonoBehaviour m) m.Wake();
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        // Calls the named message on every script of this object, as a coroutine where it returns one.
        public void SendMessage(string methodName, object value)
        {
            // No script having the method is silently ignored here, where Unity's default
            // SendMessage logs an error that the message had no receiver.
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToArray()) m.Send(methodName, value);
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } }
        public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        public Renderer renderer { get { return gameObject.renderer; } }
        public Collider collider { get { return gameObject.collider; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public Animation animation { get { return gameObject.animation; } }
        public GUITexture guiTexture { get { return gameObject.guiTexture; } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                if (this is MonoBehaviour m && m.awoken && gameObject.active) m.Send(value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>
        /// Returns nothing here, unlike Unity's StartCoroutine, which returns a Coroutine handle.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) { Host.Step(new Host.Routine { owner = this, routine = routine }); }

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            if (enabled) Send("OnEnable");
        }

        internal void Send(string message, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            if (method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine) StartCoroutine(routine);
        }
    }

    public class Transform : Component
    {
        Transform up;
        internal List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return up; }
            set
            {
                up?.children.Remove(this);
                up = value;
                up?.children.Add(this);
            }
        }

        public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
        /// <summary>
        /// Looks only at direct children by exact name; Unity's Transform.Find also follows a path
        /// such as "a/b" down the hierarchy.
        /// </summary>
        public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }
        public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
        public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }

        internal Transform CopyInto(GameObject owner, Transform parent)
        {
            Transform copy = (Transform)CloneFields();
            copy.gameObject = owner;
            copy.up = null;
            copy.children = new List<Transform>();
            copy.parent = parent;
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class Rigidbody : Component { }
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, isPlaying;
        public float volume = 1;
        /// <summary>
        /// Only raises the flag, and nothing here ever clears it; in Unity, isPlaying turns false
        /// again once the clip ends or when there is no clip.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void PlayOneShot(AudioClip clip) { }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying;
        /// <summary>
        /// Only raises the flag, which stays raised; Unity's Animation.Play also returns a bool and
        /// clears isPlaying once the animation finishes.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public class Camera : Behaviour
    {
        public float[] layerCullDistances = new float[32];
    }

    public class Light : Behaviour
    {
        public float range = 10;
    }

    public class GUITexture : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f);
        public Rect pixelInset;
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public struct Rect
    {
        public float x, y, width, height;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color red { get { return new Color(1, 0, 0); } }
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
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
        public static Vector3 ClampMagnitude(Vector3 vector, float maxLength) { return vector.magnitude > maxLength ? vector * (maxLength / vector.magnitude) : vector; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(p.x, p.y, p.z);
        }

        // Degrees, applied around z, then x, then y, as Unity does.
        public static Quaternion Euler(float x, float y, float z) { return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z); }

        static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        // Faces along forward with the world's up kept up.
        public static Quaternion LookRotation(Vector3 forward)
        {
            double flat = Math.Sqrt(forward.x * forward.x + forward.z * forward.z);
            return Euler((float)(-Math.Atan2(forward.y, flat) * 180 / Math.PI), (float)(Math.Atan2(forward.x, forward.z) * 180 / Math.PI), 0);
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            if (dot < 0)
            {
                dot = -dot;
                b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
            }
            double angle = Math.Acos(Math.Min(dot, 1)), sin = Math.Sin(angle);
            float wa = sin < 1e-6 ? 1 - t : (float)(Math.Sin((1 - t) * angle) / sin);
            float wb = sin < 1e-6 ? t : (float)(Math.Sin(t * angle) / sin);
            return new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public enum KeyCode { Escape = 27 }

    // The host sets what the player presses: keysDown holds for one frame, axes until changed.
    public static class Input
    {
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 acceleration;
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        /// <summary>
        /// An axis that was never set reads 0 here, where Unity throws for an axis missing from its
        /// input settings.
        /// </summary>
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0; }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and Reset empties them, where Unity's PlayerPrefs are saved
        /// and persist between runs.
        /// </summary>
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static bool HasKey(string key) { return ints.ContainsKey(key); }
        public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public static class Debug
    {
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    // There are no scene files: a load wipes the scene (but for kept objects) at the end of the
    // frame and reports the level's name to SceneManager.sceneLoaded, whose handler builds it.
    public static class Application
    {
        public static void LoadLevel(string name) { Host.loads.Add((name, null)); }

        public static AsyncOperation LoadLevelAdditiveAsync(string name)
        {
            AsyncOperation operation = new AsyncOperation();
            Host.loads.Add((name, operation));
            return operation;
        }
    }

    public static class Host
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float wait;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroying = new List<Object>();
        internal static readonly List<(string level, AsyncOperation additive)> loads = new List<(string, AsyncOperation)>();
        static readonly List<Routine> routines = new List<Routine>();
        static int frame;

        // Starts from an empty scene, with nothing saved, pressed or loading.
        public static void Reset()
        {
            objects.Clear();
            destroying.Clear();
            loads.Clear();
            routines.Clear();
            PlayerPrefs.ints.Clear();
            Input.keysDown.Clear();
            Input.axes.Clear();
            Input.acceleration = Vector3.zero;
            CrossPlatformInputManager.axes.Clear();
            SceneManager.sceneLoaded = null;
            Time.timeScale = 1;
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
        }

        // One frame of the given length in real seconds: Start for new scripts, Update, the
        // coroutines that are due, then what was destroyed or loaded during the frame.
        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            foreach (MonoBehaviour m in Scripts())
                if (!m.started && Live(m))
                {
                    m.started = true;
                    m.Send("Start");
                }
            foreach (MonoBehaviour m in Scripts()) if (m.started && Live(m)) m.Send("Update");
            foreach (Routine r in routines.ToArray())
            {
                if (!r.owner || !r.owner.gameObject.active) routines.Remove(r);
                else if (r.frame != frame && (r.wait -= Time.deltaTime) <= 1e-5f)
                {
                    routines.Remove(r);
                    Step(r);
                }
            }
            Object[] doomed = destroying.ToArray();
            destroying.Clear();
            foreach (Object o in doomed) DestroyNow(o);
            var due = loads.ToArray();
            loads.Clear();
            foreach ((string level, AsyncOperation additive) in due)
            {
                if (additive == null)
                    foreach (GameObject o in objects.ToArray()) if (o.transform.parent == null && !o.kept) DestroyNow(o);
                SceneManager.sceneLoaded?.Invoke(level);
                if (additive != null) additive.isDone = true;
            }
            Input.keysDown.Clear();
        }

        static IEnumerable<MonoBehaviour> Scripts() { return objects.ToArray().SelectMany(o => o.components.ToArray()).OfType<MonoBehaviour>(); }
        static bool Live(MonoBehaviour m) { return m && m.enabled && m.gameObject.active; }

        // Runs a coroutine up to its next yield: null waits a frame, WaitForSeconds scaled time.
        internal static void Step(Routine r)
        {
            if (!r.routine.MoveNext()) return;
            // Only WaitForSeconds gives a wait; any other yielded value, such as an AsyncOperation
            // or a nested IEnumerator, resumes on the next frame here, while Unity waits for the
            // operation or the nested coroutine to finish.
            r.wait = (r.routine.Current as WaitForSeconds)?.seconds ?? 0;
            r.frame = frame;
            routines.Add(r);
        }

        internal static void Activate(GameObject go, bool on)
        {
            foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToArray())
            {
                if (on) m.Wake();
                else if (m.awoken && m.enabled) m.Send("OnDisable");
            }
            foreach (Transform child in go.transform.children.ToArray()) if (child.gameObject.activeSelf) Activate(child.gameObject, on);
        }

        internal static void DestroyNow(Object o)
        {
            if (!o) return;
            if (o is GameObject go)
            {
                go.active = false;
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                go.transform.parent = null;
                objects.Remove(go);
                foreach (Component c in go.components) c.destroyed = true;
            }
            else if (o is Component c)
            {
                if (c is MonoBehaviour m && m.awoken && m.enabled && c.gameObject.active) m.Send("OnDisable");
                c.gameObject.components.Remove(c);
            }
            o.destroyed = true;
        }

        // Copies the object with its components and children, named "name(Clone)"; the copy gets
        // Awake and OnEnable if it is active.
        internal static Object Clone(Object original)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = Copy(source, null);
            copy.name = source.name + "(Clone)";
            copy.active = source.activeSelf;
            return original is GameObject ? copy : copy.GetComponent(original.GetType());
        }

        static GameObject Copy(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag, activeSelf = false };
            copy.components.Clear();
            foreach (Component c in source.components)
            {
                Component k = c is Transform t ? copy.transform = t.CopyInto(copy, parent) : (Component)c.CloneFields();
                k.gameObject = copy;
                if (k is MonoBehaviour m) m.awoken = m.started = false;
                copy.components.Add(k);
            }
            foreach (Transform child in source.transform.children) Copy(child.gameObject, copy.transform).activeSelf = child.gameObject.activeSelf;
            return copy;
        }
    }
}
