// Stand-in for the Unity engine (UnityEngine), which can't run here: only the members that the scripts in src/ call,
// and Engine, the stand-in's own frame loop. What a player would see is printed as it changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            if (value != activeSelf) Debug.Log(name + (value ? " shown" : " hidden"));
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Runs the routine to its next yield, and schedules the step after it for when its wait has passed.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                Engine.Schedule((routine.Current as WaitForSeconds)?.seconds ?? 0, () => StartCoroutine(routine));
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(time, () => Engine.Call(this, methodName));
        }

        public static void print(object message) { Debug.Log(message); }
    }

    /// <summary>
    /// The stand-in's own frame loop, not a Unity member: a frame calls Start once, then Update, on each script of
    /// an active object, moves Time.time on, then runs the Invoke calls and coroutine steps that are due.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(float due, Action run)> scheduled = new List<(float due, Action run)>();

        public static void Frame()
        {
            foreach (var script in objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
            {
                if (!script.started)
                {
                    script.started = true;
                    Call(script, "Start");
                }
                Call(script, "Update");
            }
            Time.time += Time.deltaTime * Time.timeScale;
            var due = scheduled.Where(s => s.due <= Time.time).ToList();
            scheduled.RemoveAll(s => s.due <= Time.time);
            due.ForEach(s => s.run());
            Input.down.Clear();
        }

        /// <summary>A key pressed between frames reads as down during the next frame only.</summary>
        public static void PressKey(KeyCode key) { Input.down.Add(key); }

        /// <summary>A clean engine: no objects, prefs, time, keys or scene left over.</summary>
        public static void Reset()
        {
            objects.Clear();
            scheduled.Clear();
            Input.down.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            PlayerPrefs.DeleteAll();
            Application.loadedLevelName = null;
        }

        internal static void Schedule(float seconds, Action run) { scheduled.Add((Time.time + seconds, run)); }

        internal static void Call(MonoBehaviour script, string method)
        {
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Kept in PlayerPrefs.txt in the working folder, one key=value a line, read at first use.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> prefs;

        static Dictionary<string, int> Prefs
        {
            get
            {
                return prefs ??= File.Exists(FileName)
                    ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
                    : new Dictionary<string, int>();
            }
        }

        public static int GetInt(string key, int defaultValue = 0) { return Prefs.TryGetValue(key, out var value) ? value : defaultValue; }
        public static void SetInt(string key, int value) { Prefs[key] = value; }
        public static void Save() { File.WriteAllLines(FileName, Prefs.Select(pair => pair.Key + "=" + pair.Value)); }
        public static void DeleteAll() { prefs = new Dictionary<string, int>(); }
    }

    public static class Time
    {
        public static float timeScale = 1, time, deltaTime = 0.02f;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
    }

    /// <summary>Scenes are not part of this project: a load prints the scene it would open and keeps its name.</summary>
    public static class Application
    {
        public static string loadedLevelName;

        public static void OpenURL(string url) { Debug.Log("open " + url); }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Debug.Log("load scene " + name);
        }

        public static void LoadLevel(int index) { LoadLevel(index.ToString()); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Mathf
    {
        public static int Min(int a, int b) { return Math.Min(a, b); }
    }

    public class Sprite { }

    public struct Rect { }

    public class GUIStyle { }
}
