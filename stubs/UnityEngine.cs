// A plain stand-in for the Unity engine, which can't run here: only the members that src/ uses, and
// the engine's part (components on a GameObject, lifecycle calls, frames, coroutines, scene loads).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is Behaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
                behaviour.Call("Awake");
                behaviour.Call("OnEnable");
            }
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    }

    public class Component
    {
        internal GameObject gameObject;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool started;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (value == isEnabled) return;
                isEnabled = value;
                Call(value ? "OnEnable" : "OnDisable");
            }
        }

        // The scripts' lifecycle methods are private, so the engine finds them by name.
        internal void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs the coroutine up to its first yield at once; each frame then takes it on to the next.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Engine.coroutines.Add(routine);
        }
    }

    public static class Engine
    {
        internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
        internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        // One frame: Start before a script's first Update, Update on each enabled script, then the
        // coroutines that were running when the frame began.
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            var running = coroutines.ToList();
            foreach (var behaviour in behaviours.Where(b => b.enabled).ToList())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                behaviour.Call("Update");
            }
            foreach (var routine in running)
                if (!routine.MoveNext()) coroutines.Remove(routine);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x; this.y = y;
        }
    }

    public enum RigidbodyType2D { Dynamic, Kinematic }

    public class Rigidbody2D : Component
    {
        // A new body waits, Kinematic, until a script throws it.
        public RigidbodyType2D bodyType = RigidbodyType2D.Kinematic;
        public float angularVelocity;
        public Vector2 velocity;
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(int sceneBuildIndex) => sceneLoaded?.Invoke(new Scene(), LoadSceneMode.Single);
    }
}
