// A plain stand-in for the Unity engine, not the engine: the values, services and components
// that the game's scripts call, each doing no more than they need.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static readonly Vector3 zero = new Vector3(0, 0, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }

    /// <summary>
    /// Only a turn about z, in degrees: the game is flat.
    /// </summary>
    public struct Quaternion
    {
        internal readonly float angle;

        internal Quaternion(float angle)
        {
            this.angle = angle;
        }

        public Vector3 eulerAngles => new Vector3(0, 0, (angle % 360 + 360) % 360);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            double a = q.angle * Math.PI / 180;
            return new Vector3((float)(v.x * Math.Cos(a) - v.y * Math.Sin(a)), (float)(v.x * Math.Sin(a) + v.y * Math.Cos(a)), v.z);
        }
    }

    public static class Time
    {
        public static float time, deltaTime, timeSinceLevelLoad, timeScale = 1;
    }

    public enum KeyCode { Space }

    public enum TouchPhase { Began, Stationary }

    public struct Touch
    {
        public TouchPhase phase;
    }

    /// <summary>
    /// Keys by Unity's names and the number of fingers, as the host holds them in this frame.
    /// </summary>
    public static class Input
    {
        static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
        static int fingersBefore;
        public static int touchCount { get; private set; }

        internal static void Next(IEnumerable<string> keys, int touches)
        {
            before = held;
            held = new HashSet<string>(keys);
            fingersBefore = touchCount;
            touchCount = touches;
        }

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKey(KeyCode key) => GetKey(key.ToString().ToLower());
        public static bool GetKeyDown(string name) => held.Contains(name) && !before.Contains(name);
        public static Touch GetTouch(int index) => new Touch { phase = index < fingersBefore ? TouchPhase.Stationary : TouchPhase.Began };
    }

    public static class Application
    {
        public static int targetFrameRate;

        /// <summary>
        /// The host stops after the current frame.
        /// </summary>
        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Saved in a small text file beside the running program, one key=value a line.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        static Dictionary<string, int> Read()
        {
            return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
        }

        public static int GetInt(string key)
        {
            return Read().TryGetValue(key, out var value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            var all = Read();
            // Each SetInt rewrites the file at once, while Unity keeps changes in memory until
            // PlayerPrefs.Save or quit.
            all[key] = value;
            File.WriteAllLines(file, all.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll()
        {
            File.Delete(file);
        }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            return floats.TryGetValue(name, out var value) ? value : 0;
        }
    }

    public class Animation : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// isPlaying stays true here until Stop, while in Unity it turns false once the clip ends.
        /// </summary>
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>
    /// Mass 1, no gravity and no collision detection: the host reports contacts.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public bool freezeRotation;
        Vector3 velocity, force;
        float spin, torque;

        public void AddForce(Vector2 f) { force += f; }
        public void AddRelativeForce(Vector2 f) { force += transform.rotation * f; }
        public void AddTorque(float t) { torque += t; }

        internal void Step()
        {
            float dt = Time.deltaTime;
            velocity += force * dt;
            spin = freezeRotation ? 0 : spin + torque * dt;
            force = Vector3.zero;
            torque = 0;
            transform.position += velocity * dt;
            transform.Rotate(0, 0, spin * dt);
        }
    }

    public class Collider2D : Component
    {
    }

    public class Collision2D
    {
        public Collider2D collider;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Engine.sceneName };

        /// <summary>
        /// The scene changes at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            if (Engine.scenes.ContainsKey(sceneName))
            {
                Engine.toLoad = sceneName;
            }
            else
            {
                Console.WriteLine("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
        public Action onClick;

        public void Click()
        {
            // Only interactable is checked, while Unity's Button also ignores a press when its
            // object or component is inactive.
            if (interactable)
            {
                onClick();
            }
        }
    }
}
