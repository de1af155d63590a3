// Stand-in for the Unity engine: only the types and members that src/ uses, and the engine's own part
// that the scripts rely on (Engine: the scene, the clock, frames, coroutines and trigger messages).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Removal casts obj to GameObject, so only game objects can be destroyed here, unlike
        /// Unity, whose Destroy also takes components.
        /// </summary>
        public static void Destroy(Object obj, float t = 0) => Engine.destroys.Add((obj, Engine.time + t));
        public static T FindObjectOfType<T>() where T : Object => Engine.Live().OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal List<Component> components = new();
        public string name, tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform => (Transform)components[0];

        public GameObject(string name = "") { this.name = name; AddComponent<Transform>(); Engine.scene.Add(this); }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Only OnEnable is sent here; Unity also calls Awake when a component is added to an
        /// active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Engine.Send(c, "OnEnable");
            return c;
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            if (value) foreach (var c in components.ToArray()) Engine.Send(c, "OnEnable");
            else Engine.routines.RemoveAll(r => r.owner.gameObject == this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        Transform p;
        internal List<Transform> children = new();
        public Vector3 position, eulerAngles;
        public Transform parent { get => p; set { p?.children.Remove(this); p = value; value?.children.Add(this); } }
        public Transform GetChild(int index) => children[index];
    }

    public class Behaviour : Component { public bool enabled = true; }
    public class Camera : Behaviour { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { }
    public class ParticleSystem : Component { public bool enableEmission = true; }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public enum ForceMode { Impulse }

    public class Rigidbody : Component
    {
        /// <summary>
        /// drag is only stored here, and velocity never moves the body; Unity's physics step
        /// applies both.
        /// </summary>
        public float mass = 1, drag;
        public Vector3 velocity;
        // An impulse changes the velocity by force / mass.
        public void AddForce(float x, float y, float z, ForceMode mode) =>
            velocity = new Vector3(velocity.x + x / mass, velocity.y + y / mass, velocity.z + z / mass);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public static class Mathf
    {
        public const float Rad2Deg = (float)(180 / Math.PI);
        public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory and Engine.Clear wipes them, unlike Unity, which saves PlayerPrefs
        /// between runs.
        /// </summary>
        public static int GetInt(string key) => Engine.prefs.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => Engine.prefs[key] = value;
    }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public class WaitForSeconds { internal float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }

    public class HideInInspectorAttribute : Attribute { }

    /// <summary>The engine's part, driven by the host: the scene, the clock, frames and trigger messages.</summary>
    public static class Engine
    {
        public static readonly List<GameObject> scene = new();
        public static float time { get; private set; }
        internal static List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new();
        internal static List<(Object obj, float at)> destroys = new();
        internal static Dictionary<string, int> prefs = new();

        public static void Clear() { scene.Clear(); routines.Clear(); destroys.Clear(); prefs.Clear(); time = 0; }

        /// <summary>One frame of dt seconds: Start where due, Update, due coroutines, due removals.</summary>
        public static void Frame(float dt)
        {
            time += dt;
            var live = Live().OfType<MonoBehaviour>().ToList();
            foreach (var b in live.Where(b => b.enabled && !b.started).ToList()) { b.started = true; Send(b, "Start"); }
            foreach (var b in live) if (b.started) Send(b, "Update");
            foreach (var r in routines.Where(r => r.at <= time).ToList()) { routines.Remove(r); Resume(r.owner, r.routine); }
            foreach (var d in destroys.Where(d => d.at <= time).ToList()) { destroys.Remove(d); Remove(d.obj); }
        }

        /// <summary>Sends OnTriggerEnter, OnTriggerStay or OnTriggerExit to an active trigger whose collider is on.</summary>
        public static void Trigger(string message, Collider trigger, Collider other)
        {
            if (trigger.enabled && trigger.gameObject.activeSelf)
                foreach (var c in trigger.gameObject.components.ToArray()) Send(c, message, other);
        }

        internal static IEnumerable<Component> Live() => scene.Where(g => g.activeSelf).SelectMany(g => g.components);

        internal static void Send(Component c, string message, params object[] args)
        {
            // A disabled behaviour gets no message here, trigger messages included; Unity sends
            // trigger messages to disabled MonoBehaviours too.
            if (c is MonoBehaviour b && b.enabled && b.gameObject.activeSelf)
                b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext() && owner.gameObject.activeSelf)
                routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        static void Remove(Object obj)
        {
            var g = (GameObject)obj;
            g.SetActive(false);
            scene.Remove(g);
            foreach (var child in g.transform.children) Remove(child.gameObject);
        }
    }
}
