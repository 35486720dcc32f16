// Stand-in for the Unity engine (UnityEngine): only the members that src/ and the example call.
// There is no renderer, physics or audio: the host (the example) builds the scene, runs frames,
// sets input and makes objects touch through Engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Copies a GameObject (name + "(Clone)", tag, layer, each component) into the loaded scene.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.layer = original.layer;
            copy.transform.position = position;
            foreach (Component c in original.components)
            {
                if (!(c is Transform))
                {
                    copy.components.Add(c.CopyTo(copy));
                }
            }
            return copy;
        }

        /// <summary>
        /// Removes the object from the scene t seconds of game time later.
        /// </summary>
        public static void Destroy(GameObject obj, float t = 0)
        {
            Engine.destroys[obj] = Time.time + t;
        }
    }

    public class GameObject : Object
    {
        public string tag;
        public int layer;
        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; }
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Joins the loaded scene.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            if (c is Transform)
            {
                components.Remove(transform);
                transform = c as Transform;
            }
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>
        /// Calls the method of that name, public or not, on each MonoBehaviour of the object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour b in GetComponents<MonoBehaviour>())
            {
                b.Receive(methodName, value);
            }
        }

        /// <summary>
        /// The first active object of the loaded scene with that tag, else null.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.scene.FirstOrDefault(o => o.activeSelf && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyTo(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Calls the method of that name, public or not, as Unity finds its messages; exceptions pass on.
        /// </summary>
        internal void Receive(string methodName, object value)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (m != null)
            {
                object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
                m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }

    /// <summary>
    /// When a transform moves, its children move by the same amount.
    /// </summary>
    public class Transform : Component
    {
        Vector3 pos;
        Transform par;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get { return pos; }
            set
            {
                foreach (Transform child in children)
                {
                    child.position = child.position + (value + pos * -1);
                }
                pos = value;
            }
        }

        public Transform parent
        {
            get { return par; }
            set
            {
                if (par != null) par.children.Remove(this);
                par = value;
                if (par != null) par.children.Add(this);
            }
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 offsetMin;
        public Vector2 offsetMax;
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public override string ToString()
        {
            return "(" + x.ToString("0.###", CultureInfo.InvariantCulture) + ", " + y.ToString("0.###", CultureInfo.InvariantCulture) + ")";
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

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator LayerMask(int mask)
        {
            return new LayerMask { value = mask };
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public enum TouchPhase { Began, Moved }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }

    /// <summary>
    /// What the host set for this frame only: a click, or one touch.
    /// </summary>
    public static class Input
    {
        internal static bool mouse;
        internal static Touch[] touches = new Touch[0];

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouse;
        }

        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }
    }

    public static class Application
    {
        public static int loadedLevel { get { return SceneManager.loaded; } }

        public static void LoadLevel(int index)
        {
            SceneManager.LoadScene(index);
        }
    }

    /// <summary>
    /// Kept in a plain key=value text file in the working directory.
    /// </summary>
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, int> prefs;

        static Dictionary<string, int> Prefs()
        {
            if (prefs == null)
            {
                prefs = new Dictionary<string, int>();
                if (File.Exists(file))
                {
                    foreach (string line in File.ReadAllLines(file))
                    {
                        string[] kv = line.Split('=');
                        prefs[kv[0]] = int.Parse(kv[1]);
                    }
                }
            }
            return prefs;
        }

        public static int GetInt(string key)
        {
            int value;
            return Prefs().TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Prefs()[key] = value;
            File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Animator : Component
    {
        public string state { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    /// <summary>
    /// Blank art: a name only.
    /// </summary>
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public static class Physics2D
    {
        /// <summary>
        /// Is an active scene object on a layer of the mask within radius of point.
        /// </summary>
        public static bool OverlapCircle(Vector2 point, float radius, LayerMask layerMask)
        {
            foreach (GameObject o in Engine.scene)
            {
                Vector2 p = o.transform.position;
                float dx = p.x - point.x, dy = p.y - point.y;
                if (o.activeSelf && (layerMask.value & 1 << o.layer) != 0 && dx * dx + dy * dy <= radius * radius)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        /// <summary>
        /// max is excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponentAttribute : Attribute
    {
        public RequireComponentAttribute(Type type)
        {
        }
    }

    /// <summary>
    /// The host's side of the engine: the loaded scene, frames, input and touches.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly Dictionary<GameObject, float> destroys = new Dictionary<GameObject, float>();

        public static void Click()
        {
            Input.mouse = true;
        }

        /// <summary>
        /// A touch that begins also counts as a mouse press in that frame, as Unity does by default.
        /// </summary>
        public static void TouchBegins()
        {
            Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
            Input.mouse = true;
        }

        public static void TouchMoves(Vector2 delta)
        {
            Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = delta } };
        }

        /// <summary>
        /// Runs one frame of the given seconds of real time.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            GameObject[] live = scene.ToArray();
            foreach (MonoBehaviour b in Behaviours(live))
            {
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            }
            if (Time.timeScale > 0)
            {
                foreach (MonoBehaviour b in Behaviours(live)) Call(b, "FixedUpdate", null);
            }
            foreach (MonoBehaviour b in Behaviours(live)) Call(b, "Update", null);
            foreach (GameObject o in destroys.Where(d => d.Value <= Time.time).Select(d => d.Key).ToArray())
            {
                scene.Remove(o);
                o.transform.parent = null;
                destroys.Remove(o);
            }
            Input.mouse = false;
            Input.touches = new Touch[0];
        }

        /// <summary>
        /// Makes two scene objects touch: OnCollisionEnter2D on each side, naming the other.
        /// </summary>
        public static void Collide(GameObject a, GameObject b)
        {
            foreach (MonoBehaviour m in a.GetComponents<MonoBehaviour>()) Call(m, "OnCollisionEnter2D", new Collision2D { gameObject = b });
            foreach (MonoBehaviour m in b.GetComponents<MonoBehaviour>()) Call(m, "OnCollisionEnter2D", new Collision2D { gameObject = a });
        }

        internal static void Clear()
        {
            scene.Clear();
            destroys.Clear();
        }

        // Behaviours of the objects that are still active in the scene when their turn comes.
        static IEnumerable<MonoBehaviour> Behaviours(GameObject[] live)
        {
            return live.Where(o => o.activeSelf && scene.Contains(o)).SelectMany(o => o.GetComponents<MonoBehaviour>());
        }

        // As in Unity, an exception is logged and the frame goes on.
        static void Call(MonoBehaviour b, string methodName, object value)
        {
            try
            {
                b.Receive(methodName, value);
            }
            catch (Exception e)
            {
                Debug.Log(e.GetType().Name + ": " + e.Message);
            }
        }
    }
}
