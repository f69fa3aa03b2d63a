// Stand-in for the core of the Unity engine (UnityEngine.dll), for the members that the game's scripts
// call: objects and components of a scene kept in memory, the behaviours' coroutines, and the engine's
// clock, log, data folder and random numbers. It draws, plays and simulates nothing; FrameLoop.cs runs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything that a scene holds.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Every component of type T on the active objects of the scene.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.sceneObjects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
        }
    }

    /// <summary>
    /// A part of a GameObject; its name is the object's.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    /// <summary>
    /// A component that can be switched off.
    /// </summary>
    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>
    /// A script's component. The frame loop sends it Awake, Start and OnDisable, found by name as Unity
    /// finds them, private ones included.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>
        /// Runs the coroutine at once up to its first yield; the frame loop steps it on from there.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) => FrameLoop.StartCoroutine(routine);

        /// <summary>
        /// Calls the script's method of that name that takes no arguments, where it has one.
        /// </summary>
        internal void Call(string message)
        {
            for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    ((Action)method.CreateDelegate(typeof(Action), this))();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// An object of the scene: a name, a tag, an active switch, a Transform and its components.
    /// </summary>
    public class GameObject : Object
    {
        internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            sceneObjects.Add(this);
        }

        /// <summary>
        /// Switches the object on or off; the scripts of the objects that this turns off get OnDisable.
        /// </summary>
        public void SetActive(bool value)
        {
            List<MonoBehaviour> disabled = value ? new List<MonoBehaviour>() : SelfAndChildren().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.awoken).ToList();
            activeSelf = value;
            disabled.ForEach(b => b.Call("OnDisable"));
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// The first component of type T on this object or below it, depth first, on an active object.
        /// </summary>
        public T GetComponentInChildren<T>() => SelfAndChildren().Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();

        /// <summary>
        /// The first active object of the scene with that tag, or null.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => sceneObjects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

        IEnumerable<GameObject> SelfAndChildren() => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.SelfAndChildren()));
    }

    /// <summary>
    /// The place of an object in the scene's tree, and its position within its parent.
    /// </summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public Vector3 localPosition { get; set; }
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
    }

    /// <summary>
    /// A 2D click area; the engine's physics hands clicks only to one that is enabled.
    /// </summary>
    public class Collider2D : Behaviour
    {
    }

    /// <summary>
    /// Plays an animation state; it keeps the state it now plays and animates nothing.
    /// </summary>
    public class Animator : Behaviour
    {
        int stateHash;

        /// <summary>
        /// A state's full path ("Layer.State") as a number, the same for the same name.
        /// </summary>
        public static int StringToHash(string name)
        {
            unchecked
            {
                uint hash = 2166136261;
                foreach (char c in name) hash = (hash ^ c) * 16777619;
                return (int)hash;
            }
        }

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            stateHash = stateNameHash;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(stateHash);
    }

    public struct AnimatorStateInfo
    {
        public int fullPathHash { get; }

        public AnimatorStateInfo(int fullPathHash)
        {
            this.fullPathHash = fullPathHash;
        }
    }

    /// <summary>
    /// A legacy animation; Play starts it and it stays playing.
    /// </summary>
    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        public bool Play()
        {
            isPlaying = true;
            return true;
        }
    }

    /// <summary>
    /// A sound; Play starts it and it stays playing, with no sound made.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    /// <summary>
    /// Yielded by a coroutine: it goes on once that many seconds of the frame loop's clock have passed.
    /// </summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// A running coroutine, and the time of the frame loop's clock at which it goes on.
    /// </summary>
    public sealed class Coroutine
    {
        internal readonly IEnumerator routine;
        internal float resumeAt;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }
    }

    /// <summary>
    /// The frame loop's clock, in seconds since the scene started.
    /// </summary>
    public static class Time
    {
        public static float time { get; internal set; }
    }

    /// <summary>
    /// The engine's log: messages to standard output, warnings to standard error.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>
        /// The folder where the game keeps its data and PlayerPrefs. Unity's cannot be set; this one can,
        /// so that tests point it elsewhere.
        /// </summary>
        public static string persistentDataPath { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in");
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>
        /// A whole number from minInclusive up to, but not including, maxExclusive.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);
    }
}
