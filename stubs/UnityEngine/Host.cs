// Stand-in for the Unity player's loop, not the engine's own code: the host (the example, the
// tests) registers the scenes, loads one, gives input and runs frames through this class.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>The scenes in build order: a name and the method that creates its objects.</summary>
        public static readonly List<(string name, Action build)> Scenes = new List<(string name, Action build)>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        /// <summary>What the last frame's OnGUI calls drew, in order.</summary>
        public static readonly List<string> Drawn = new List<string>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static List<MonoBehaviour> waking;
        internal static int? pending;
        internal static Vector3? tap;

        public static bool Quitting { get; internal set; }

        /// <summary>
        /// Builds the scene; Awake runs once the build method has set every field, as the
        /// inspector's values are in place before Awake.
        /// </summary>
        public static void Load(int index)
        {
            Objects.Clear();
            behaviours.Clear();
            Application.loadedLevel = index;
            waking = new List<MonoBehaviour>();
            Scenes[index].build();
            List<MonoBehaviour> woken = waking;
            waking = null;
            woken.ForEach(b => Call(b, "Awake"));
        }

        internal static void Added(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            if (waking != null)
            {
                waking.Add(behaviour);
            }
            else
            {
                Call(behaviour, "Awake");
            }
        }

        /// <summary>
        /// Runs Start where due, then Update and OnGUI of every script on an active object; a
        /// level load asked for takes effect at the end. True when a scene was loaded.
        /// </summary>
        public static bool Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Drawn.Clear();
            MonoBehaviour[] running = behaviours.FindAll(b => b.gameObject.activeSelf).ToArray();
            foreach (MonoBehaviour b in running)
            {
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            Array.ForEach(running, b => Call(b, "Update"));
            Array.ForEach(running, b => Call(b, "OnGUI"));
            tap = null;
            Input.escape = false;
            Input.moveX = 0;
            if (pending is int index)
            {
                pending = null;
                Load(index);
                return true;
            }
            return false;
        }

        /// <summary>A tap at a point in pixels, origin top-left, for the next frame's buttons.</summary>
        public static void Tap(float x, float y)
        {
            tap = new Vector3(x, y, 0);
        }

        /// <summary>A finger put down or moved to a point in pixels, origin top-left, and held.</summary>
        public static void Hold(float x, float y)
        {
            Vector3 point = new Vector3(x, Screen.height - y, 0);
            if (Input.held)
            {
                Input.moveX += point.x - Input.mousePosition.x;
            }
            Input.mousePosition = point;
            Input.held = true;
        }

        public static void Release()
        {
            Input.held = false;
        }

        /// <summary>The Android back key, down for the next frame.</summary>
        public static void Back()
        {
            Input.escape = true;
        }

        internal static void Say(string line)
        {
            Console.WriteLine(line);
        }

        internal static void Call(MonoBehaviour behaviour, string methodName, params object[] args)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                object[] given = method.GetParameters().Length == 0 ? null : args;
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, given, null);
            }
        }
    }
}
