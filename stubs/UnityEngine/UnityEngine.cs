// Stand-in for the Unity engine and a VR headset, hosts these machines lack. It holds only the
// members that the scripts in src/ call, and Host: the least the engine itself does around them
// (objects and components, frames, Invoke, keys, scene, quit, headset).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { F1, R, Escape, Joystick1Button6, Joystick1Button7 }

    public struct Color
    {
        public float a;
    }

    public class GameObject
    {
        public readonly string name;
        public readonly Transform transform;
        public bool activeSelf { get; private set; }

        public GameObject(string name, bool active = true)
        {
            this.name = name;
            activeSelf = active;
            transform = new Transform(this);
            Host.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public static GameObject Find(string name) => Host.objects.Find(o => o.activeSelf && o.name == name);

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            Host.behaviours.Add(component);
            return component;
        }
    }

    public class Transform
    {
        public readonly GameObject gameObject;
        public Transform parent { get; private set; }

        public Transform(GameObject gameObject) => this.gameObject = gameObject;

        public void SetParent(Transform parent) => this.parent = parent;
    }

    public class MonoBehaviour
    {
        internal GameObject gameObject;
        public Transform transform => gameObject.transform;
        internal bool started;

        public void Invoke(string methodName, float time) => Host.invokes.Add((Host.time + time, this, methodName));

        internal void Call(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Host.quit = true;
    }

    public static class Time
    {
        public static float deltaTime => Host.step;
    }

    public static class Input
    {
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => down.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
    }

    /// <summary>
    /// The host's side: what Unity does around the scripts, kept to what the example and tests need.
    /// </summary>
    public static class Host
    {
        public const float step = 1f / 16;
        internal static float time;
        public static bool quit;
        public static string scene, family, model;
        public static int recenters;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<(float due, MonoBehaviour behaviour, string method)> invokes = new();

        /// <summary>Empties the scene; a headset is present when its family is given.</summary>
        public static void Reset(string family = null, string model = null)
        {
            objects.Clear();
            behaviours.Clear();
            invokes.Clear();
            Input.down.Clear();
            Input.up.Clear();
            time = 0f;
            quit = false;
            scene = null;
            recenters = 0;
            Host.family = family;
            Host.model = model;
        }

        /// <summary>Holds the key down through the next frame; it is released in the one after.</summary>
        public static void Press(KeyCode key) => Input.down.Add(key);

        /// <summary>
        /// One frame: Start then Update on the behaviours of active objects, the Invokes that have come
        /// due, then the keys go up and game time moves on by one step.
        /// </summary>
        public static void Step()
        {
            foreach (var behaviour in behaviours.ToArray())
            {
                if (!behaviour.gameObject.activeSelf)
                    continue;
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                behaviour.Call("Update");
            }
            foreach (var invoke in invokes.FindAll(i => i.due <= time))
            {
                invokes.Remove(invoke);
                invoke.behaviour.Call(invoke.method);
            }
            Input.up = Input.down;
            Input.down = new HashSet<KeyCode>();
            time += step;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>No scene files exist, so only the name is kept as the scene now loaded.</summary>
        public static void LoadScene(string sceneName)
        {
            Host.scene = sceneName;
            Console.WriteLine("Loaded scene " + sceneName);
        }
    }
}

namespace UnityEngine.VR
{
    public static class VRDevice
    {
        public static bool isPresent => Host.family != null;
        public static string family => Host.family;
        public static string model => Host.model;
    }

    public static class InputTracking
    {
        public static void Recenter() => Host.recenters++;
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color;
    }
}
