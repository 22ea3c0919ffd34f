// Stand-in for the Unity engine's scripting API (UnityEngine, UnityEngine.SceneManagement): only
// the members that the game's scripts and the example host call, written from those calls, so that
// src/ builds and runs without Unity. Engine.cs holds the engine's own loop.
using System;
using System.Collections.Generic;
using System.IO;
using Num = System.Numerics;
using static System.FormattableString;

namespace UnityEngine
{
    /// <summary>
    /// Base of the engine's objects; only the name is kept.
    /// </summary>
    public class Object
    {
        public string name { get; set; }
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class AudioClip : Object { }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }

    /// <summary>
    /// Base of the game's scripts; the engine calls their Awake, Start, Update and OnGUI.
    /// </summary>
    public class MonoBehaviour : Object
    {
        internal bool awake;
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// An object of the scene: every GameObject made since the last scene load belongs to it.
    /// </summary>
    public class GameObject : Object
    {
        internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.scene.Add(this);
        }

        public Transform transform { get; } = new Transform();

        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// As in Unity, components added while the object is inactive wake when it is activated.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
            {
                components.ForEach(Engine.Awake);
            }
        }

        /// <summary>
        /// Makes the component, gives each null public GUIStyle field a new GUIStyle, as Unity's
        /// serializer does, and wakes it if the object is active.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            foreach (var field in typeof(T).GetFields())
            {
                if (field.FieldType == typeof(GUIStyle) && field.GetValue(component) == null)
                {
                    field.SetValue(component, new GUIStyle());
                }
            }
            components.Add(component);
            if (activeSelf)
            {
                Engine.Awake(component);
            }
            return component;
        }

        public static GameObject Find(string name)
        {
            return Engine.scene.Find(o => o.activeSelf && o.name == name);
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(Num.Quaternion.Identity);

        public Vector3 eulerAngles
        {
            set
            {
                const float radians = MathF.PI / 180;
                rotation = new Quaternion(Num.Quaternion.CreateFromYawPitchRoll(value.y * radians, value.x * radians, value.z * radians));
            }
        }

        public Vector3 forward => new Vector3(Num.Vector3.Transform(Num.Vector3.UnitZ, rotation.value));

        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        internal Vector3(Num.Vector3 value) : this(value.X, value.Y, value.Z) { }

        internal Num.Vector3 value => new Num.Vector3(x, y, z);

        public static Vector3 up => new Vector3(0, 1, 0);

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.value - b.value);
        }

        /// <summary>
        /// Moves at most maxDistanceDelta toward target, never past it.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var toTarget = target.value - current.value;
            var distance = toTarget.Length();
            if (distance <= maxDistanceDelta || distance == 0)
            {
                return target;
            }
            return new Vector3(current.value + toTarget / distance * maxDistanceDelta);
        }

        public override string ToString()
        {
            return Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
        }
    }

    public struct Quaternion
    {
        internal Num.Quaternion value;

        internal Quaternion(Num.Quaternion value)
        {
            this.value = value;
        }

        /// <summary>
        /// The rotation that turns the z axis to forward, with its y axis toward upwards.
        /// </summary>
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            var z = Num.Vector3.Normalize(forward.value);
            var x = Num.Vector3.Normalize(Num.Vector3.Cross(upwards.value, z));
            var y = Num.Vector3.Cross(z, x);
            return new Quaternion(Num.Quaternion.CreateFromRotationMatrix(new Num.Matrix4x4(
                x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1)));
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            return new Quaternion(Num.Quaternion.Slerp(a.value, b.value, Math.Clamp(t, 0, 1)));
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        internal bool Contains(float pointX, float pointY)
        {
            return pointX >= x && pointX < x + width && pointY >= y && pointY < y + height;
        }

        public override string ToString()
        {
            return Invariant($"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})");
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
    }

    public static class Mathf
    {
        public static int CeilToInt(float f) => (int)Math.Ceiling(f);

        public static int FloorToInt(float f) => (int)Math.Floor(f);

        public static int Min(int a, int b) => Math.Min(a, b);
    }

    public static class Time
    {
        /// <summary>
        /// The frame's time times timeScale.
        /// </summary>
        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }

        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) => Engine.keyUp == key;
    }

    /// <summary>
    /// Saved preferences, kept in memory: GetInt of a missing key is 0, GetString is "".
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) => values[key] = value;

        public static void SetString(string key, string value) => values[key] = value;

        public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int number ? number : 0;

        public static string GetString(string key) => values.TryGetValue(key, out var value) && value is string text ? text : "";

        public static void DeleteAll() => values.Clear();

        public static void Save() { }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioSource
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Console.WriteLine("Sound: " + clip?.name + " at " + position);
        }
    }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyleState hover = new GUIStyleState();
        public GUIStyleState active = new GUIStyleState();
        public int fontSize;
    }

    public enum EventType
    {
        Repaint
    }

    /// <summary>
    /// The GUI event that OnGUI handles: the stand-in calls OnGUI once a frame, as its repaint pass.
    /// </summary>
    public class Event
    {
        public static Event current { get; } = new Event();

        public EventType type => EventType.Repaint;
    }

    /// <summary>
    /// Records what each call draws in place of a renderer; a button is pressed when the frame's
    /// click falls in its rect.
    /// </summary>
    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image) => Engine.Draw("DrawTexture", image?.name, position);

        public static void Label(Rect position, string text, GUIStyle style) => Engine.Draw("Label", text, position);

        public static void Box(Rect position, string text, GUIStyle style) => Engine.Draw("Box", Shown(text, style), position);

        public static bool Button(Rect position, string text, GUIStyle style) => Engine.Button(Shown(text, style), position);

        public static bool Button(Rect position, Texture image, GUIStyle style) => Engine.Button(image?.name, position);

        static string Shown(string text, GUIStyle style) => text.Length > 0 ? text : style.normal.background?.name;
    }

    public static class Screen
    {
        public static int width => 1280;

        public static int height => 720;
    }

    public static class Resources
    {
        /// <summary>
        /// A Texture2D named after the path when the Resources folder beside the program holds a
        /// file of that name, whatever its extension; else null.
        /// </summary>
        public static Object Load(string path)
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var found = Directory.Exists(folder) && Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length > 0;
            return found ? new Texture2D { name = path } : null;
        }
    }

    /// <summary>
    /// Scene loads take effect at the end of the frame, as in Unity.
    /// </summary>
    public static class Application
    {
        public static string loadedLevelName => Engine.sceneName;

        public static int loadedLevel => Array.IndexOf(Engine.buildScenes, Engine.sceneName);

        public static void LoadLevel(string name) => Engine.pending = name;

        public static void LoadLevel(int index) => Engine.pending = Engine.buildScenes[index];
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Application.LoadLevel(sceneBuildIndex);
    }
}
