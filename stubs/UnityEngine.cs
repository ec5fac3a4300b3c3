// Stand-in for the Unity engine (UnityEngine): only what the scripts of src/ call, plus Engine, which plays the
// player loop that Unity runs. It draws nothing; what a user would see is logged through Debug.Log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message) => Debug.Log(message);

        public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);
    }

    public class GameObject
    {
        public bool activeSelf = true;

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>Like Unity, wakes and enables a new behaviour at once; its Start waits for the next frame.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
                Engine.Send(behaviour, "Awake");
                Engine.Send(behaviour, "OnEnable");
            }
            return component;
        }
    }

    /// <summary>
    /// Not a Unity type: the stand-in's player loop. A frame moves the clock a fixed step, calls Start on the
    /// behaviours that have not started (an IEnumerator Start runs as a coroutine), then Update, then resumes the
    /// coroutines whose wait is over.
    /// </summary>
    public static class Engine
    {
        public const float step = 0.25f;
        public static float time;
        public static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        public static readonly List<(IEnumerator routine, float wake)> coroutines = new List<(IEnumerator, float)>();

        public static void Frame()
        {
            time += step;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    if (Send(behaviour, "Start") is IEnumerator routine)
                        Run(routine);
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
                Send(behaviour, "Update");
            foreach (var waiting in coroutines.ToArray())
            {
                if (waiting.wake <= time)
                {
                    coroutines.Remove(waiting);
                    Run(waiting.routine);
                }
            }
            Input.pressed = KeyCode.None;
        }

        /// <summary>The app goes to the background (true) or comes back (false).</summary>
        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
                Send(behaviour, "OnApplicationPause", paused);
        }

        internal static void Run(IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
        }

        internal static object Send(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return info?.Invoke(target, args);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object v) ? (int)v : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out object v) ? (string)v : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public enum ScreenOrientation { Unknown, Portrait, LandscapeLeft }

    public static class Screen
    {
        public static ScreenOrientation orientation = ScreenOrientation.Portrait;
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        /// <summary>The key the user presses in this frame.</summary>
        public static KeyCode pressed;

        public static bool GetKeyDown(KeyCode key) => key == pressed;
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public static class SystemInfo
    {
        public static readonly string deviceUniqueIdentifier = Guid.NewGuid().ToString("N");
    }

    public class GUIStyle
    {
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class SerializeFieldAttribute : Attribute
    {
    }
}
