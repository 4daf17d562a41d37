// Stand-in for Unity, which is not on these machines: only the UnityEngine members that src/ calls,
// doing the plain work the scripts rest on (objects in a hierarchy, components, a frame loop,
// coroutines, input, PlayerPrefs). There is no renderer. Members marked "stand-in's own" are not
// Unity's: they let a host (example/, tests) play the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        // A destroyed object compares equal to null, as Unity's objects do.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other ? this == other : o is null && destroyed;
        public override int GetHashCode() => base.GetHashCode();

        // Copies the object, its children and its components' fields; fields that point into the
        // original's hierarchy point into the copy's.
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, map);
            foreach (Component c in map.Values.OfType<Component>())
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped))
                            f.SetValue(c, mapped);
            copy.transform.parent = parent;
            return copy;
        }

        static GameObject Copy(GameObject original, Dictionary<Object, Object> map)
        {
            // In this stub every copied object, children included, gets "(Clone)" added to its
            // name; Unity adds it only to the root copy, and the children keep their names.
            var copy = new GameObject(original.name + "(Clone)", original.components.Select(c => c.Clone()).ToArray());
            copy.activeSelf = original.activeSelf;
            map[original] = copy;
            for (int i = 0; i < original.components.Count; i++)
                map[original.components[i]] = copy.components[i];
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, map).transform.parent = copy.transform;
            return copy;
        }

        public static void Destroy(Object obj) => StandIn.toDestroy.Add(obj);

        public static void DestroyImmediate(Object obj)
        {
            if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
                return;
            }
            var go = (GameObject)obj;
            foreach (Transform child in go.transform.children.ToList())
                DestroyImmediate(child.gameObject);
            go.transform.parent = null;
            foreach (Component comp in go.components)
                comp.destroyed = true;
            go.destroyed = true;
            StandIn.objects.Remove(go);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        // A RectTransform among the types becomes the object's transform, as for UI objects.
        public GameObject(string name, params Type[] components) : this(name, components.Select(t => (Component)Activator.CreateInstance(t)).ToArray()) { }

        internal GameObject(string name, Component[] made)
        {
            this.name = name;
            transform = made.OfType<Transform>().FirstOrDefault() ?? new Transform();
            Attach(transform);
            foreach (Component c in made.Where(c => c != transform))
                Attach(c);
            StandIn.objects.Add(this);
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            return c;
        }

        public T GetComponent<T>() => Alive().components.OfType<T>().FirstOrDefault();

        // As in Unity, a destroyed object's components can no longer be reached.
        GameObject Alive() => destroyed ? throw new ObjectDisposedException(name) : this;

        // Depth first, self included, skipping objects that are not active in the hierarchy.
        public T[] GetComponentsInChildren<T>()
        {
            Alive();
            var found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, List<T> found)
        {
            if (!go.activeInHierarchy)
                return;
            found.AddRange(go.components.OfType<T>());
            foreach (Transform child in go.transform.children)
                Collect(child.gameObject, found);
        }

        /// <summary>
        /// Only the flag changes here: no OnEnable or OnDisable runs, unlike Unity, which calls
        /// them on the object's scripts when it turns active or inactive.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        internal virtual Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field in this stub: switching it calls no OnEnable or OnDisable, whereas Unity's
        /// enabled property does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override Component Clone()
        {
            var copy = (MonoBehaviour)base.Clone();
            copy.awoken = copy.started = false;
            return copy;
        }

        // Runs the routine at once up to its first yield, then once a frame after Update.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { owner = this, routine = routine };
            if (co.Step())
                StandIn.coroutines.Add(co);
            return co;
        }

        public void StopAllCoroutines() => StandIn.coroutines.RemoveAll(co => co.owner == this);
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int frame;

        internal bool Step()
        {
            frame = StandIn.frameCount;
            if (!routine.MoveNext())
                return false;
            resumeAt = routine.Current is WaitForSeconds w ? StandIn.scaledTime + w.seconds : 0;
            return true;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // Parents only translate: there is no rotation or scale between the levels.
        public Vector3 position
        {
            get => parent is null ? localPosition : parent.position + localPosition;
            set => localPosition = parent is null ? value : value + -1f * parent.position;
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetAsLastSibling()
        {
            // A root object stays where it is in this stub; Unity moves a root transform to the
            // end of the scene's root order.
            if (parent is null)
                return;
            parent.children.Remove(this);
            parent.children.Add(this);
        }

        internal override Component Clone()
        {
            var copy = (Transform)base.Clone();
            copy.children = new List<Transform>();
            copy.parentTransform = null;
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin, anchorMax, pivot, anchoredPosition, sizeDelta;
        public Rect rect => new Rect(0, 0, sizeDelta.x, sizeDelta.y);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
        public Vector2 size => new Vector2(width, height);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
        public static Vector2 zero => new Vector2(0, 0);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
        }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(float d, Vector3 a) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public static class Mathf
    {
        public static float Min(float a, float b) => Math.Min(a, b);
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static float Pow(float f, float p) => (float)Math.Pow(f, p);
        public static float Clamp01(float f) => Math.Clamp(f, 0f, 1f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public enum KeyCode { Return, UpArrow, DownArrow }

    public static class Input
    {
        public static bool GetKey(string name) => StandIn.held.Contains(name);
        public static bool GetKeyDown(KeyCode key) => StandIn.pressed.Contains(key);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out int v) ? v : 0;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            // Every SetInt writes the whole file at once in this stub, unlike Unity, which keeps
            // changes in memory until PlayerPrefs.Save or quitting.
            if (StandIn.prefsFile != null)
                File.WriteAllLines(StandIn.prefsFile, values.Select(p => p.Key + "\t" + p.Value));
        }
    }

    public static class Application
    {
        public static void Quit() => StandIn.QuitCalled = true;
    }

    public enum CursorMode { Auto, ForceSoftware }

    public static class Cursor
    {
        /// <summary>Stand-in's own: the texture last set.</summary>
        public static Texture2D texture { get; private set; }
        /// <summary>
        /// Hotspot and mode are ignored in this stub; Unity uses both for the cursor it shows.
        /// </summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) => Cursor.texture = texture;
    }

    public class Texture2D : Object { }
    public class Sprite : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0f;
        public void SetFloat(string name, float value) => floats[name] = value;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        /// <summary>Stand-in's own: the state last played.</summary>
        public string state { get; private set; }
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out object v) ? (float)v : 0f;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && (bool)v;
        /// <summary>
        /// Only the state name is kept in this stub; the layer argument is dropped, while Unity
        /// plays the state on that layer.
        /// </summary>
        public void Play(string stateName, int layer) => state = stateName;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer { }
    public class MeshRenderer : Renderer { }

    public struct SortingLayer
    {
        public string name;
        /// <summary>The host sets the project's layers (stand-in's own setter).</summary>
        public static SortingLayer[] layers { get; set; } = new SortingLayer[0];
    }

    public class Canvas : Behaviour
    {
        public static void ForceUpdateCanvases() { }
    }

    public enum TextAnchor { UpperLeft, MiddleCenter }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    /// <summary>
    /// Stand-in's own: what the host needs to play Unity's part. A frame is 0.02 s, with one fixed
    /// step per frame at a time scale of 1.
    /// </summary>
    public static class StandIn
    {
        public const float frameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<string> held = new HashSet<string>();
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        internal static double scaledTime, fixedTime;
        internal static int frameCount;
        internal static int activeScene = -1, sceneToLoad = -1;
        internal static string prefsFile;
        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitCalled;

        /// <summary>Keeps PlayerPrefs in this file between runs, reading what it holds now.</summary>
        public static void KeepPrefsIn(string path)
        {
            prefsFile = path;
            if (File.Exists(path))
                foreach (string[] p in File.ReadAllLines(path).Select(l => l.Split('\t')))
                    PlayerPrefs.values[p[0]] = int.Parse(p[1]);
        }

        /// <summary>The builder that makes a scene's objects when that build index loads.</summary>
        public static void RegisterScene(int buildIndex, Action build) => builders[buildIndex] = build;

        /// <summary>The keys held from now on, by name ("w", "s", ...).</summary>
        public static void Hold(params string[] keys)
        {
            held.Clear();
            held.UnionWith(keys);
        }

        /// <summary>A key pressed in the next frame.</summary>
        public static void Press(KeyCode key) => pressed.Add(key);

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
                Frame();
        }

        static IEnumerable<MonoBehaviour> Live() =>
            objects.ToList().Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()).Where(b => !b.destroyed);

        static void Frame()
        {
            // Awake waits for the start of the next frame in this stub; Unity calls it as soon as
            // an active object or component is made, before the call that made it returns.
            foreach (MonoBehaviour b in Live().Where(b => !b.awoken))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (MonoBehaviour b in Live().Where(b => b.enabled && !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            for (fixedTime += frameTime * Time.timeScale; fixedTime >= frameTime - 1e-6; fixedTime -= frameTime)
                foreach (MonoBehaviour b in Live().Where(b => b.enabled))
                    Call(b, "FixedUpdate");
            foreach (MonoBehaviour b in Live().Where(b => b.enabled))
                Call(b, "Update");
            // OnGUI runs once a frame with no event in this stub; Unity calls it several times a
            // frame, once per GUI event such as layout and repaint.
            foreach (MonoBehaviour b in Live().Where(b => b.enabled))
                Call(b, "OnGUI");
            foreach (Coroutine co in coroutines.ToList())
            {
                if (co.owner == null || !co.owner.gameObject.activeInHierarchy)
                    coroutines.Remove(co);
                else if (co.frame < frameCount && scaledTime >= co.resumeAt - 1e-6 && !Run(co.owner, () => co.Step()))
                    coroutines.Remove(co);
            }
            frameCount++;
            scaledTime += frameTime * Time.timeScale;
            foreach (Object o in toDestroy.ToList())
                if (o != null)
                    Object.DestroyImmediate(o);
            toDestroy.Clear();
            pressed.Clear();
            if (sceneToLoad >= 0)
                Load();
        }

        static void Load()
        {
            foreach (GameObject o in objects.ToList())
                if (o != null)
                    Object.DestroyImmediate(o);
            coroutines.Clear();
            activeScene = sceneToLoad;
            sceneToLoad = -1;
            if (builders.TryGetValue(activeScene, out Action build))
                build();
        }

        static void Call(MonoBehaviour b, string method)
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (m != null)
                Run(b, () => m.Invoke(b, null));
        }

        // As in Unity, a script's exception is logged and the frame goes on.
        static bool Run(MonoBehaviour b, Func<object> call)
        {
            try
            {
                return call() is not false;
            }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException t ? t.InnerException : e;
                Console.Error.WriteLine($"{b.GetType().Name}: {inner}");
                return false;
            }
        }
    }
}
