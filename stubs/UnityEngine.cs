// Stand-in for the Unity engine (UnityEngine.dll): only the members that the game's scripts call,
// behaving as Unity's do, without rendering, sound or input devices. The player loop is in Player.cs.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Only the name is matched; unlike Unity, this stub does not read a name with slashes as a
    /// path through parents.
    /// </summary>
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public GameObject parent;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Player.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (parent == null || parent.activeInHierarchy);
        /// <summary>
        /// Only flips the flag; Unity also calls OnEnable or OnDisable on the object's scripts when
        /// its active state changes, which this stub never does.
        /// </summary>
        public void SetActive(bool value) => active = value;

        /// <summary>
        /// Unity calls Awake and OnEnable on a script as it is added; this stub calls neither, so a
        /// script's first call is Start from Player.Frame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Player.objects.Find(o => o.name == name && o.activeInHierarchy);

        public void SendMessage(string methodName, object value)
        {
            var received = false;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                received |= Player.Call(behaviour, methodName, value);
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public void StartCoroutine(IEnumerator routine) => Player.Resume(routine);
        public static void print(object message) => Debug.Log(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        /// <summary>
        /// Read from the clock at each call, so it moves within a frame, whereas Unity's Time.time
        /// stays at the frame's start time.
        /// </summary>
        public static float time => (float)Player.clock.Elapsed.TotalSeconds;
    }

    public static class PlayerPrefs
    {
        public static int GetInt(string key) => Player.prefs.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => Player.prefs[key] = value;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        /// <summary>Stand-in only: the name of the clip played last.</summary>
        public string played;
        public void Play() => played = clip.name;
        public void Play(string animation) => played = animation;
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public record struct Color(float r, float g, float b, float a);

    public record struct Color32(byte r, byte g, byte b, byte a)
    {
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public class GUISkin : Object { }

    public class Camera : Behaviour
    {
        public static Camera main => Player.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy)?.GetComponent<Camera>();
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
    }

    public enum QualityLevel { Fast = 1, Good = 3, Fantastic = 5 }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel = QualityLevel.Good;
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Player.keyDown == key;
    }

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message, Object context = null) => System.Console.WriteLine(message);
        public static void LogError(object message) => System.Console.Error.WriteLine(message);
    }

    public enum RuntimePlatform { WindowsPlayer = 2 }

    public static class Application
    {
        /// <summary>The stand-in is the Windows player, the only platform the engine folder is made for.</summary>
        public static RuntimePlatform platform => RuntimePlatform.WindowsPlayer;
        public static string dataPath => Path.Combine(Directory.GetCurrentDirectory(), "Data");
        public static string loadedLevelName => Player.level;
        public static void LoadLevel(string name) => Player.levelToLoad = name;
        public static void Quit() => Player.running = false;
        public static void OpenURL(string url) => System.Console.WriteLine("OpenURL " + url);
    }
}
