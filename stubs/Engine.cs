// Stand-in for Unity's engine, which is the host and is not on these machines: input, time, log,
// application, and (host) the player loop that runs the scripts frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> down = new HashSet<string>();

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
        public static bool anyKeyDown => down.Count > 0;

        /// <summary>(host) Holds an axis at a value until it is set again.</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        /// <summary>(host) Presses a button or key for the next frame only.</summary>
        public static void Press(string name) => down.Add(name);

        internal static void Release(bool axesToo)
        {
            down.Clear();
            if (axesToo) axes.Clear();
        }
    }

    public static class Time
    {
        /// <summary>One fixed step; the setter is the host's.</summary>
        public static float deltaTime { get; set; } = 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class Application
    {
        /// <summary>(host) Whether a script asked the application to quit.</summary>
        public static bool quitRequested { get; internal set; }

        public static void Quit() => quitRequested = true;
    }

    /// <summary>(host) Unity's player loop: each call of RunFrame runs one frame.</summary>
    public static class PlayerLoop
    {
        /// <summary>Starts anew in that scene: every object is gone, kept ones too.</summary>
        public static void Reset(string scene)
        {
            GameObject.all.ForEach(g => g.kept = false);
            SceneManager.LoadScene(scene);
            Input.Release(true);
            Application.quitRequested = false;
            Time.deltaTime = 0.02f;
        }

        public static void RunFrame()
        {
            Pass(null);
            Pass("FixedUpdate");
            foreach (Rigidbody2D body in Live<Rigidbody2D>())
            {
                body.Step(Time.deltaTime);
            }
            Pass("Update");
            Input.Release(false);
        }

        static List<T> Live<T>() => GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();

        /// <summary>Start comes once before a script's first update, then the method if any.</summary>
        static void Pass(string method)
        {
            foreach (MonoBehaviour script in Live<MonoBehaviour>())
            {
                if (!script.Runs) continue;
                if (!script.started)
                {
                    script.started = true;
                    script.Call("Start");
                }
                if (method != null && script.Runs) script.Call(method);
            }
        }
    }
}
