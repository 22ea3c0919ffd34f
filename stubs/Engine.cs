// Stand-in for the Unity engine's own loop, which scripts never call: the scene's objects, the
// frames, the frame's input, what the GUI drew and the scene loads, driven by a host program.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs the game's scripts as Unity would; the host sets the build list and the scene loader.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// The scenes in build order, for loads by build index.
        /// </summary>
        public static string[] buildScenes = new string[0];

        /// <summary>
        /// Builds the objects of the scene of that name after the old ones have gone.
        /// </summary>
        public static Action<string> sceneLoader;

        public static readonly List<GameObject> scene = new List<GameObject>();

        /// <summary>
        /// What the last frame's GUI calls drew: kind, texture name or text, rect.
        /// </summary>
        public static readonly List<(string kind, string what, Rect rect)> drawn = new List<(string, string, Rect)>();

        internal static string sceneName = "";
        internal static string pending;
        internal static KeyCode? keyUp;
        static (float x, float y)? click;

        /// <summary>
        /// The key is released in the next frame.
        /// </summary>
        public static void Release(KeyCode key) => keyUp = key;

        /// <summary>
        /// The mouse is released at this point of GUI space (top-left origin) in the next frame.
        /// </summary>
        public static void Click(float x, float y) => click = (x, y);

        public static void Load(string name)
        {
            if (Array.IndexOf(buildScenes, name) < 0)
            {
                Console.WriteLine("Scene " + name + " is not in the build list");
                return;
            }
            scene.Clear();
            sceneName = name;
            Console.WriteLine("Scene: " + name);
            sceneLoader?.Invoke(name);
        }

        /// <summary>
        /// Runs one frame: Start for new components, Update, then OnGUI, on active objects; then a
        /// scene load that the frame asked for.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            drawn.Clear();
            foreach (var component in Active().Where(c => !c.started))
            {
                component.started = true;
                Call(component, "Start");
            }
            Active().ForEach(c => Call(c, "Update"));
            Active().ForEach(c => Call(c, "OnGUI"));
            keyUp = null;
            click = null;
            if (pending != null)
            {
                var name = pending;
                pending = null;
                Load(name);
            }
        }

        internal static void Awake(MonoBehaviour component)
        {
            if (!component.awake)
            {
                component.awake = true;
                Call(component, "Awake");
            }
        }

        internal static void Draw(string kind, string what, Rect rect) => drawn.Add((kind, what, rect));

        /// <summary>
        /// A button takes the frame's click when it falls in its rect.
        /// </summary>
        internal static bool Button(string what, Rect rect)
        {
            Draw("Button", what, rect);
            if (click is { } point && rect.Contains(point.x, point.y))
            {
                click = null;
                return true;
            }
            return false;
        }

        static List<MonoBehaviour> Active() => scene.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();

        static void Call(MonoBehaviour component, string method)
        {
            component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(component, null);
        }
    }
}
