// A plain stand-in for the Unity engine, not the engine: only what the game's scripts and its
// example call, so that they build and run here. The example plays the rest of the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name, tag = "Untagged";
        public bool activeSelf = true;
        public readonly Transform transform;
        public readonly List<Component> components = new List<Component>();

        /// <summary>
        /// A new object joins the scene that is being built or played.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the method on every script of the object that has it.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var s in components.OfType<MonoBehaviour>().ToList())
            {
                s.Call(methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }

        internal Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    /// <summary>
    /// Position is the parent's position plus localPosition; rotation is an angle about z.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        float angle;
        public Transform parent { get; private set; }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Quaternion rotation
        {
            get { return new Quaternion(angle); }
            set { angle = value.angle; }
        }

        public void SetParent(Transform p)
        {
            var world = position;
            parent = p;
            position = world;
        }

        public void Rotate(float x, float y, float z)
        {
            angle += z;
        }

        public void Translate(float x, float y, float z)
        {
            position += rotation * new Vector3(x, y, z);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        public static void Destroy(GameObject obj)
        {
            Engine.destroyed.Add(obj);
        }

        /// <summary>
        /// Copies the object with its components; references to the original's own parts point
        /// at the copy's.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            var parts = new Dictionary<object, object> { [original] = copy, [original.transform] = copy.transform };
            foreach (var c in original.components.Skip(1))
            {
                var cc = c.Clone();
                parts[c] = cc;
                copy.components.Add(cc);
            }
            foreach (var cc in copy.components.Skip(1))
            {
                for (var t = cc.GetType(); t != null; t = t.BaseType)
                {
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var v = f.GetValue(cc);
                        if (v != null && parts.TryGetValue(v, out var part))
                        {
                            f.SetValue(cc, part);
                        }
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        internal void Call(string method, params object[] args)
        {
            var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
            {
                m.Invoke(this, m.GetParameters().Length == 0 ? null : args);
            }
        }
    }

    /// <summary>
    /// The host's side: registered scenes, the objects of the current one, and the frame.
    /// </summary>
    public static class Engine
    {
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static List<GameObject> objects = new List<GameObject>();
        public static bool quit;
        internal static string sceneName, toLoad;
        internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();

        public static void Start(string scene)
        {
            Time.time = 0;
            Time.timeScale = 1;
            quit = false;
            toLoad = null;
            destroyed.Clear();
            Input.Next(new string[0], 0);
            Load(scene);
        }

        static void Load(string scene)
        {
            objects = new List<GameObject>();
            sceneName = scene;
            Time.timeSinceLevelLoad = 0;
            scenes[scene]();
        }

        /// <summary>
        /// One frame of 1/60 s scaled by timeScale: Start, Update and LateUpdate of the scripts of
        /// active objects, then the rigid bodies move; destroying and loading take effect at the end.
        /// </summary>
        public static void Frame(IEnumerable<string> keys, int touches)
        {
            Input.Next(keys, touches);
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            var scripts = Active<MonoBehaviour>();
            foreach (var s in scripts.Where(s => !s.started))
            {
                s.started = true;
                s.Call("Start");
            }
            foreach (var s in scripts)
            {
                s.Call("Update");
            }
            foreach (var s in scripts)
            {
                s.Call("LateUpdate");
            }
            foreach (var rb in Active<Rigidbody2D>())
            {
                rb.Step();
            }
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            if (toLoad != null)
            {
                Load(toLoad);
                toLoad = null;
            }
        }

        static List<T> Active<T>()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToList();
        }
    }
}
