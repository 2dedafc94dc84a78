// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): the members the
// game's scripts call, and the frames, messages, coroutines, scene loads and pointer that make them run.
// Nothing is drawn or heard; components keep the state the scripts set. Engine is the host's side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);

        public override string ToString() => string.Create(CultureInfo.InvariantCulture, $"({x:0.00}, {y:0.00}, {z:0.00})");
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white => new Color(1, 1, 1);

        public override string ToString() => string.Create(CultureInfo.InvariantCulture, $"RGBA({r:0.00}, {g:0.00}, {b:0.00}, {a:0.00})");
    }

    public enum KeyCode { Escape }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type) { this.type = type; }
    }

    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Removal is immediate here, while Unity destroys at the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                gameObject.transform.parent = null;
                foreach (var part in gameObject.Tree())
                    Engine.objects.Remove(part);
            }
            else if (obj is Component component)
                component.gameObject.components.Remove(component);
        }

        /// <summary>
        /// A component argument throws InvalidCastException here; Unity keeps that component's
        /// GameObject instead.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// No OnEnable or OnDisable message is sent here, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(required.type.IsInstanceOfType))
                    AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName) => Engine.Send(this, methodName);

        public static GameObject Find(string name) => Engine.Active().FirstOrDefault(o => o.name == name);

        public static GameObject FindWithTag(string tag) => Engine.Active().FirstOrDefault(o => o.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().Where(o => o.tag == tag).ToArray();

        internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public override string name { get => gameObject.name; set => gameObject.name = value; }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition, localEulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentTransform;
            // Setting parent keeps localPosition, so the world position changes; Unity's parent
            // setter keeps the world position.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            // Only parent positions are added; parent rotation and scale are ignored, unlike
            // Unity.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Transform GetChild(int index) => children[index];
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

        public void StartCoroutine(string methodName) => Engine.Call(this, methodName);

        public static void print(object message) => Debug.Log(message);
    }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider { }

    public class SpriteRenderer : Behaviour { }

    public class Animator : Behaviour
    {
        public string state { get; private set; } = "";

        public void Play(string stateName) => state = stateName;

        public void StopPlayback() { }

        public void Rebind() => state = "";
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void PlayOneShot(AudioClip clip) => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        /// <summary>
        /// Returns the screen point unchanged; Unity converts it through the camera's projection.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 1/30 by Engine.Frame, unlike Unity's measured frame time.
        /// </summary>
        public static float deltaTime;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory for this run only, and Engine.Reset clears them; Unity saves them
        /// between runs.
        /// </summary>
        internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key) => values.TryGetValue(key, out var value) ? value : "";

        public static void SetString(string key, string value) => values[key] = value;
    }

    public static class Application
    {
        /// <summary>
        /// Prints the URL instead of opening it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("open URL " + url);

        public static void Quit()
        {
            Console.WriteLine("quit");
            Engine.quit = true;
        }
    }

    /// <summary>The host's side: build settings, frames, the pointer and the objects of the loaded scenes.</summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 30;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static double now;
        static int frame;
        internal static int? pending;
        public static bool quit;

        public static IEnumerable<GameObject> Objects => objects;
        public static bool Loading => pending != null;

        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            scenes.Clear();
            PlayerPrefs.values.Clear();
            Input.held.Clear();
            pending = null;
            quit = false;
        }

        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        internal static int IndexOf(string name) => scenes.FindIndex(s => s.name == name);

        public static void Frame()
        {
            frame++;
            now += FrameTime;
            Time.deltaTime = FrameTime;
            if (pending is int index)
            {
                pending = null;
                foreach (var root in objects.Where(o => o.transform.parent == null && !o.kept).ToArray())
                    Object.Destroy(root);
                scenes[index].build();
                Console.WriteLine("scene " + scenes[index].name);
            }
            var behaviours = Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
            foreach (var behaviour in behaviours)
                if (Ready(behaviour) && !behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            foreach (var behaviour in behaviours)
                if (Ready(behaviour) && behaviour.started)
                    Call(behaviour, "Update");
            // Coroutines here stop only when their object is destroyed, so they keep running while
            // it is inactive; Unity stops them when the object is deactivated.
            foreach (var coroutine in coroutines.ToArray())
                if (!objects.Contains(coroutine.owner.gameObject))
                    coroutines.Remove(coroutine);
                else if (coroutine.frame < frame && now >= coroutine.due - 1e-4)
                    Step(coroutine);
        }

        public static void Click(GameObject target)
        {
            Input.mousePosition = target.transform.position;
            Send(target, "OnMouseDown");
            Send(target, "OnMouseUp");
        }

        public static void Drag(GameObject dragged, GameObject target)
        {
            Input.mousePosition = dragged.transform.position;
            Send(dragged, "OnMouseDown");
            Input.mousePosition = target.transform.position;
            Send(dragged, "OnMouseDrag");
            var at = dragged.transform.position - target.transform.position;
            var hit = target.GetComponent<BoxCollider>();
            if (Math.Abs(at.x) < 0.01f && Math.Abs(at.y) < 0.01f && hit != null && hit.enabled)
            {
                var touching = dragged.Tree().Where(o => o.activeInHierarchy)
                    .SelectMany(o => o.components.OfType<BoxCollider>()).Where(c => c.enabled).ToArray();
                foreach (var collider in touching)
                {
                    Send(collider.gameObject, "OnTriggerEnter", hit);
                    Send(target, "OnTriggerEnter", collider);
                }
            }
            Send(dragged, "OnMouseUp");
        }

        internal static IEnumerable<GameObject> Active() => objects.Where(o => o.activeInHierarchy).ToArray();

        static bool Ready(MonoBehaviour behaviour) =>
            behaviour.enabled && objects.Contains(behaviour.gameObject) && behaviour.gameObject.activeInHierarchy
            && behaviour.gameObject.components.Contains(behaviour);

        internal static void Send(GameObject target, string name, params object[] args)
        {
            if (target.activeInHierarchy)
                foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToArray())
                    Call(behaviour, name, args);
        }

        internal static void Call(MonoBehaviour behaviour, string name, params object[] args)
        {
            var method = behaviour.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
            if (method == null)
                return;
            try
            {
                if (method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
                    Run(behaviour, routine);
            }
            catch (Exception e)
            {
                Console.WriteLine($"{e.GetType().Name}: {e.Message} ({behaviour.GetType().Name}.{name})");
            }
        }

        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
        }

        static void Step(Coroutine coroutine)
        {
            bool more;
            try
            {
                more = coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.WriteLine($"{e.GetType().Name}: {e.Message} ({coroutine.owner.GetType().Name})");
                more = false;
            }
            if (!more)
            {
                coroutines.Remove(coroutine);
                return;
            }
            coroutine.frame = frame;
            coroutine.due = now + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public int frame;
            public double due;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;
        public Color color = Color.white;

        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => Engine.pending = Engine.IndexOf(sceneName);

        public static void LoadScene(int sceneBuildIndex) => Engine.pending = sceneBuildIndex;
    }
}
