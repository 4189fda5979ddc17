// Stand-in for Unity's engine, which is the host and is not on these machines: the object model
// that src/ calls (Object, Component, Behaviour, MonoBehaviour, GameObject, Transform). It draws
// nothing. Members marked (host) do what Unity's editor and scene files do; example/ and tests/
// use them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        internal virtual bool Dead => destroyed;

        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                gameObject.Remove();
            }
            else if (obj is Component component)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }

        /// <summary>A destroyed object equals null, as in Unity.</summary>
        public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        static Object Live(Object obj) => obj is null || obj.Dead ? null : obj;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool Dead => destroyed || gameObject.Dead;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal bool Runs => !Dead && enabled && gameObject.activeInHierarchy;

        /// <summary>Calls the script's method of that name, whatever its access.</summary>
        internal void Call(string method, object arg = null)
        {
            MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            found?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, found.GetParameters().Length == 0 ? null : new[] { arg }, null);
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>(host) A new active object in the active scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            all.Add(this);
        }

        /// <summary>(host) Adds a component as the editor does; a script on an active object wakes.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Wake();
            return component;
        }

        public T GetComponent<T>() => (T)(object)components.Find(typeof(T).IsInstanceOfType);

        public void SetActive(bool value)
        {
            activeSelf = value;
            Wake();
        }

        public static GameObject Find(string name) => all.Find(g => g.name == name && g.activeInHierarchy);

        /// <summary>(host) Calls that method on each of the object's scripts: how contacts arrive.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                script.Call(methodName, value);
            }
        }

        internal void Wake()
        {
            if (!activeInHierarchy) return;
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                if (script.awoken || script.Dead) continue;
                script.awoken = true;
                script.Call("Awake");
            }
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.Wake();
            }
        }

        internal void Remove()
        {
            destroyed = true;
            all.Remove(this);
            transform.parent?.children.Remove(transform);
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.Remove();
            }
        }
    }

    /// <summary>
    /// Position and rotation about z (the game is 2D). Positions are world positions: moving a
    /// parent does not carry its children.
    /// </summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        internal Transform parent;
        float angle;

        public Vector3 position { get; set; }
        public Quaternion rotation { get => new Quaternion { angle = angle }; set => angle = Normal(value.angle); }
        public Vector3 eulerAngles => new Vector3(0, 0, angle);
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void Translate(Vector3 translation)
        {
            Vector3 step = TransformDirection(translation);
            position = new Vector3(position.x + step.x, position.y + step.y, position.z + step.z);
        }

        public void Rotate(Vector3 eulers) => angle = Normal(angle + eulers.z);

        public Vector3 TransformDirection(Vector3 direction)
        {
            double radians = angle * Math.PI / 180, cos = Math.Cos(radians), sin = Math.Sin(radians);
            return new Vector3((float)(direction.x * cos - direction.y * sin), (float)(direction.x * sin + direction.y * cos), direction.z);
        }

        /// <summary>(host) Places the object under another, as the scene's hierarchy does.</summary>
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        static float Normal(float degrees) => (degrees % 360 + 360) % 360;
    }
}
