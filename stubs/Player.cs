// Stand-in for Unity's player loop (part of the Unity stand-in, with no counterpart in Unity's API):
// makes a scene through the builder it is given, runs frames, coroutines, clicks and key presses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Player
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly SortedDictionary<string, int> prefs = new SortedDictionary<string, int>();
        public static bool running;
        internal static readonly Stopwatch clock = new Stopwatch();
        internal static string level, levelToLoad;
        internal static KeyCode? keyDown;
        static KeyCode? keyPressed;
        static Action<string> build;
        static readonly List<(IEnumerator routine, float at)> waiting = new List<(IEnumerator, float)>();

        /// <summary>Starts the player afresh in the scene that build makes for that name.</summary>
        public static void Begin(string scene, Action<string> build)
        {
            prefs.Clear();
            AudioListener.volume = 1f;
            QualitySettings.currentLevel = QualityLevel.Good;
            Player.build = build;
            running = true;
            keyPressed = null;
            clock.Restart();
            Load(scene);
        }

        static void Load(string scene)
        {
            objects.Clear();
            waiting.Clear();
            level = scene;
            levelToLoad = null;
            build(scene);
        }

        /// <summary>One frame: Start where due, Update, due coroutines, then a pending LoadLevel.</summary>
        public static void Frame()
        {
            keyDown = keyPressed;
            keyPressed = null;
            var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in behaviours)
                if (!b.started && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start"); }
            foreach (var b in behaviours)
                if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update");
            foreach (var due in waiting.Where(w => Time.time >= w.at).ToList())
            {
                waiting.Remove(due);
                Resume(due.routine);
            }
            keyDown = null;
            if (levelToLoad != null) Load(levelToLoad);
        }

        /// <summary>Runs frames in real time for that many seconds, at least one, or until Quit.</summary>
        public static void Wait(float seconds)
        {
            var end = Time.time + seconds;
            do { Frame(); Thread.Sleep(10); } while (running && Time.time < end);
        }

        public static void Click(GameObject target)
        {
            foreach (var b in target.components.OfType<MonoBehaviour>().ToList()) Call(b, "OnMouseDown");
        }

        /// <summary>The key is down for Input.GetKeyDown during the next frame.</summary>
        public static void Press(KeyCode key) => keyPressed = key;

        /// <summary>Calls a message by name, as Unity does; one returning IEnumerator runs as a coroutine.</summary>
        internal static bool Call(MonoBehaviour behaviour, string method, object value = null)
        {
            var m = behaviour.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (m == null) return false;
            try
            {
                if (m.Invoke(behaviour, m.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator routine) Resume(routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
            return true;
        }

        /// <summary>Runs a coroutine to its next yield and keeps it until its wait is over.</summary>
        internal static void Resume(IEnumerator routine)
        {
            try
            {
                if (routine.MoveNext())
                    waiting.Add((routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0f)));
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        }
    }
}
