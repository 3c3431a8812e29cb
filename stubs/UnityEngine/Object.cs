// Stand-in for the Unity engine, not Unity's code: the objects, components and frame loop that the game's scripts use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

        // Takes effect at the end of the frame
        public static void Destroy(Object o) { Engine.doomed.Add(o); }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copy keeps the original's name here, where Unity adds "(Clone)" to it.
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.components = original.components.Select(c => c.Clone(copy)).ToList();
            copy.transform = (Transform)copy.components[0];
            copy.transform.position = position;
            foreach (MonoBehaviour b in copy.components.OfType<MonoBehaviour>())
                b.Awaken();
            return copy;
        }

        public static T[] FindObjectsOfType<T>()
        {
            return Engine.scene.Where(g => g.active).SelectMany(g => g.components).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        public string name;
        /// <summary>
        /// This stub accepts any string as a tag, whereas Unity throws when a tag is set that is
        /// not defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool active = true;

        public GameObject(string name) : this(name, false) { }

        // A prefab is built outside the scene: neither updated nor found
        public GameObject(string name, bool prefab)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (!prefab)
                Engine.scene.Add(this);
        }

        public bool activeSelf { get { return active; } }

        /// <summary>
        /// This stub calls no OnEnable or OnDisable, unlike Unity's SetActive.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>
        /// This stub does not call Awake here; it runs at the start of the next Engine.Frame. Unity
        /// calls Awake inside AddComponent on an active object.
        /// </summary>
        Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes<RequireComponent>())
                if (!components.Any(r.type.IsInstanceOfType))
                    AddComponent(r.type);
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            Component.Serialize(c, false);
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.scene.Where(g => g.active && g.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public void SendMessage(string name, SendMessageOptions options)
        {
            // The options argument is ignored, so a message with no receiver passes silently even
            // with RequireReceiver, where Unity logs an error.
            foreach (MonoBehaviour b in gameObject.components.OfType<MonoBehaviour>().ToArray())
                b.Call(name);
        }

        internal Component Clone(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            Serialize(c, true);
            return c;
        }

        // Fields of [Serializable] classes are created when null, and copied with their object
        internal static void Serialize(object target, bool copy)
        {
            foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type t = f.FieldType;
                object value = f.GetValue(target);
                if (!t.IsClass || !t.IsDefined(typeof(SerializableAttribute), false) || t.GetConstructor(Type.EmptyTypes) == null)
                    continue;
                if (value == null)
                    f.SetValue(target, Activator.CreateInstance(t));
                else if (copy)
                    f.SetValue(target, typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(value, null));
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        internal void Awaken()
        {
            awake = true;
            Call("Awake");
        }

        // A message is found by name on the class and its bases, private or not
        internal void Call(string name)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (m != null)
                {
                    m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    // The host's part: the scene, its builders and the frame loop
    public static class Engine
    {
        public static List<GameObject> scene = new List<GameObject>();
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static List<Object> doomed = new List<Object>();
        internal static string level;

        // fixedSteps: the fixed steps that fall in this frame; a frame shorter than a step has none
        public static void Frame(int fixedSteps = 1)
        {
            Each(b => !b.awake, b => b.Awaken());
            Each(b => b.enabled && !b.started, b => { b.started = true; b.Call("Start"); });
            for (int i = 0; i < fixedSteps; i++)
                Each(b => b.enabled && b.started, b => b.Call("FixedUpdate"));
            Each(b => b.enabled && b.started, b => b.Call("Update"));
            Time.frameCount++;
            Input.Clear();
            foreach (Object o in doomed)
            {
                o.destroyed = true;
                scene.Remove(o as GameObject);
            }
            doomed.Clear();
            if (level != null)
            {
                scene.ForEach(g => g.destroyed = true);
                scene.Clear();
                string name = level;
                level = null;
                scenes[name]();
            }
        }

        static void Each(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> what)
        {
            foreach (GameObject g in scene.ToArray())
                foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
                    if (g.active && when(b))
                        what(b);
        }
    }
}
