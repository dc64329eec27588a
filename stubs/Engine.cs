// Stand-in for the Unity engine: objects, components, transforms and the player loop that the host
// drives (scene loading, messages, coroutines). Only the members that src/ and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object =>
            Runtime.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();

        /// <summary>
        /// Gives the bare name here, while Unity's ToString adds the type in parentheses, which
        /// changes what Host.Look prints for object-valued fields.
        /// </summary>
        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        // Of the component types, RectTransform alone is taken: it becomes the transform.
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            // Unity adds a component for every listed type, but here each type other than
            // RectTransform is dropped.
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            Runtime.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            active = value;
            if (Runtime.building)
            {
                return;
            }
            // Listed once per net change: showing a hidden-listed object takes it off that list.
            if (!(value ? Runtime.hidden : Runtime.shown).Remove(name))
            {
                (value ? Runtime.shown : Runtime.hidden).Add(name);
            }
            // Deactivation sends no OnDisable here, while Unity sends it to each enabled behaviour
            // that stops being active in the hierarchy.
            if (value)
            {
                foreach (var c in GetComponentsInChildren<Component>())
                {
                    Runtime.Wake(c);
                }
            }
            else
            {
                // A coroutine stops when its object is deactivated.
                Runtime.routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (!Runtime.building && activeInHierarchy)
            {
                Runtime.Wake(c);
            }
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        void Collect<T>(List<T> found)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            found.AddRange(components.OfType<T>());
            foreach (var child in transform.children)
            {
                child.gameObject.Collect(found);
            }
        }

        // Active objects only, by name or by a path "A/B" that the object's path ends with.
        public static GameObject Find(string path) => Runtime.Find(path, false);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        internal bool awoken, started;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A field here, but a property in Unity, which is why Host.Look lists it among public
        /// fields.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var r = new Runtime.Routine { owner = this, it = routine };
            Runtime.routines.Add(r);
            Runtime.Step(r);
            return new Coroutine();
        }
    }

    public class Coroutine
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        // Keeps the world position and rotation, as Unity does.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position;
                Quaternion q = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = q;
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set
            {
                // A zero quaternion counts as no rotation.
                if (value.x == 0 && value.y == 0 && value.z == 0 && value.w == 0)
                {
                    value = Quaternion.identity;
                }
                localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
            }
        }

        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 localEulerAngles => localRotation.eulerAngles;

        public void Rotate(float x, float y, float z)
        {
            localRotation = localRotation * Quaternion.Euler(x, y, z);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin;
        public Vector2 anchorMax;
    }

    // The host's side of the engine: scene builders, the frame loop and what it prints.
    public static class Runtime
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator it;
            public double at;
        }

        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string scene;
        public static double time;
        public static readonly List<string> played = new List<string>();
        public static readonly List<string> shown = new List<string>();
        public static readonly List<string> hidden = new List<string>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Component> starting = new List<Component>();
        internal static bool building;
        internal static string pending;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        // Drops every object of the scene, builds the named one, then runs Awake and OnEnable.
        public static void Load(string name)
        {
            // The dropped objects get no OnDisable or OnDestroy, both of which Unity sends when it
            // unloads a scene.
            objects.Clear();
            routines.Clear();
            starting.Clear();
            scene = name;
            building = true;
            scenes[name]();
            building = false;
            foreach (var g in objects.ToArray())
            {
                foreach (var c in g.components.ToArray())
                {
                    if (g.activeInHierarchy)
                    {
                        Wake(c);
                    }
                }
            }
            played.Clear();
            shown.Clear();
            hidden.Clear();
        }

        public static GameObject Find(string path, bool includeInactive)
        {
            var names = path.Split('/');
            return objects.FirstOrDefault(g => (includeInactive || g.activeInHierarchy) && EndsWith(g.transform, names));
        }

        static bool EndsWith(Transform t, string[] names)
        {
            for (int i = names.Length - 1; i >= 0; i--, t = t.parent)
            {
                if (t == null || t.name != names[i])
                {
                    return false;
                }
            }
            return true;
        }

        // One frame: Start for new components, Update, then coroutines whose time has come and a
        // pending scene load.
        public static void Frame()
        {
            time += 1.0 / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
            foreach (var c in starting.ToArray())
            {
                if (Live(c))
                {
                    starting.Remove(c);
                    c.started = true;
                    Send(c, "Start");
                }
            }
            foreach (var g in objects.ToArray())
            {
                foreach (var c in g.components.ToArray())
                {
                    if (c.started && Live(c))
                    {
                        Send(c, "Update");
                    }
                }
            }
            foreach (var r in routines.ToArray())
            {
                if (routines.Contains(r) && time >= r.at - 1e-6)
                {
                    Step(r);
                }
            }
            if (pending != null)
            {
                var name = pending;
                pending = null;
                Load(name);
            }
        }

        static bool Live(Component c) => c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);

        internal static void Wake(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Send(c, "Awake");
            }
            if (Live(c))
            {
                Send(c, "OnEnable");
            }
            if (!c.started && !starting.Contains(c))
            {
                starting.Add(c);
            }
        }

        internal static void Step(Routine r)
        {
            if (!r.it.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            // Anything but WaitForSeconds counts as a zero wait and resumes next frame, including
            // a yielded Coroutine, which in Unity waits for that coroutine to finish.
            r.at = time + ((r.it.Current as WaitForSeconds)?.seconds ?? 0);
        }

        static void Send(Component c, string message)
        {
            var key = (c.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
            {
                method = messages[key] = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            }
            method?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
