// Stand-in for the engine's frame loop, scenes, input, time, cursor and application: only what src/
// calls, plus Engine, which the start drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>The stand-in's own loop: the start calls Load once, then Frame for each frame.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static string sceneToLoad;
        static bool quitting;

        /// <summary>Every object in the scene, kept ones included, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;
        public static bool quit { get; private set; }

        /// <summary>Clears everything, kept objects and the cursor too, and builds the first scene.</summary>
        public static void Load(string sceneName)
        {
            objects.ToList().ForEach(Kill);
            Physics.touching.Clear();
            quit = quitting = false;
            Cursor.lockState = CursorLockMode.None;
            sceneToLoad = sceneName;
            EndFrame();
        }

        /// <summary>Keeps a built object out of the scene, for Instantiate to clone.</summary>
        public static GameObject Prefab(GameObject root)
        {
            foreach (var go in Tree(root)) objects.Remove(go);
            return root;
        }

        /// <summary>Start, the triggers, Update, then what waits for the end of the frame.</summary>
        public static void Frame()
        {
            foreach (var behaviour in Live())
            {
                Awake(behaviour);
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            Physics.Step();
            foreach (var behaviour in Live()) if (behaviour.started) Send(behaviour, "Update");
            EndFrame();
        }

        static void EndFrame()
        {
            doomed.ToList().ForEach(Kill);
            if (sceneToLoad != null)
            {
                SceneManager.activeScene = sceneToLoad;
                sceneToLoad = null;
                objects.Where(o => o.transform.parent == null && !o.kept).ToList().ForEach(Kill);
                SceneManager.builders[SceneManager.activeScene]();
                objects.Where(o => o.transform.parent == null).ToList().ForEach(Awake);
                doomed.ToList().ForEach(Kill);
            }
            quit = quitting;
        }

        internal static void Quit() => quitting = true;

        static IEnumerable<MonoBehaviour> Live() =>
            objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList()
                .Where(b => !b.destroyed && b.gameObject.activeInHierarchy);

        internal static IEnumerable<GameObject> Tree(GameObject root) =>
            root.transform.children.SelectMany(child => Tree(child.gameObject)).Prepend(root);

        internal static void Awake(GameObject root)
        {
            foreach (var behaviour in Tree(root).Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
                Awake(behaviour);
        }

        static void Awake(MonoBehaviour behaviour)
        {
            if (behaviour.awoken) return;
            behaviour.awoken = true;
            Send(behaviour, "Awake");
        }

        static void Kill(GameObject root)
        {
            if (root.destroyed) return;
            root.transform.SetParent(null, false);
            foreach (var go in Tree(root).ToList())
            {
                objects.Remove(go);
                doomed.Remove(go);
                go.destroyed = true;
                go.components.ForEach(c => c.destroyed = true);
            }
        }

        /// <summary>Calls a script's message by name; what it throws is printed and the frame goes on.</summary>
        internal static void Send(Component target, string message, params object[] args)
        {
            var method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine($"{target.GetType().Name}.{message} on {target.gameObject.name}: {e.InnerException}");
            }
        }
    }

    /// <summary>This frame's input, set by the start before each frame.</summary>
    public static class Input
    {
        public static readonly HashSet<string> buttonsDown = new HashSet<string>();
        public static readonly HashSet<string> keysHeld = new HashSet<string>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);
        public static bool GetKey(string name) => keysHeld.Contains(name);
        public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
    }

    public static class Time
    {
        /// <summary>The frame's time in seconds, set by the start.</summary>
        public static float deltaTime = 0.1f;
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static CursorLockMode lockState;
    }

    public static class Application
    {
        /// <summary>Ends the run at the end of the frame.</summary>
        public static void Quit() => Engine.Quit();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>What builds each scene, registered by the start.</summary>
        public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        public static string activeScene { get; internal set; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;
    }
}
