// Stand-in for Unity (UnityEngine): the object, component and scene-object types that the game's
// scripts call, written from those calls. host/ plays Unity's part over them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum HideFlags
    {
        None,
        DontSave,
    }

    public class Object
    {
        bool destroyed;

        public string name { get; set; }

        public HideFlags hideFlags { get; set; }

        /// <summary>
        /// Set by DontDestroyOnLoad; the host keeps such objects when it loads another scene.
        /// </summary>
        public bool keptOnLoad { get; private set; }

        /// <summary>
        /// Marks the object and its components destroyed at once, whereas Unity destroys them only
        /// after the current Update loop. Game.Load relies on this when it removes dead objects
        /// right afterwards.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                gameObject.components.ForEach(c => c.destroyed = true);
            }
        }

        /// <summary>
        /// Flags only the object given. Unity also keeps the GameObject of a component passed here,
        /// but the host reads the flag on GameObjects only.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            target.keptOnLoad = true;
        }

        /// <summary>
        /// As in Unity, a destroyed object is false and compares equal to null.
        /// </summary>
        public static implicit operator bool(Object obj) => (object)obj != null && !obj.destroyed;

        public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => base.Equals(other);

        public override int GetHashCode() => base.GetHashCode();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>
        /// Calls the method of that name, private ones too, on each script of an active object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!this || !activeSelf)
            {
                return;
            }
            // A method that no script has is skipped silently, whereas Unity's SendMessage by
            // default logs an error for a message with no receiver.
            foreach (var script in GetComponents<MonoBehaviour>())
            {
                var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                var arguments = method?.GetParameters().Length > 0 ? new[] { value } : null;
                method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        public void Translate(float x, float y, float z)
        {
            position += new Vector3(x, y, z);
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles += eulers;
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// There is no sound device: a played clip is only logged.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("sound: " + clip.name);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            flags[name] = value;
        }

        public bool GetBool(string name) => flags.TryGetValue(name, out var value) && value;
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> made = new Dictionary<string, Shader>();

        /// <summary>
        /// Makes a shader that Find then gives under this name; there is no built-in list.
        /// </summary>
        public Shader(string name)
        {
            this.name = name;
            made[name] = this;
        }

        public static Shader Find(string name) => made.TryGetValue(name, out var shader) ? shader : null;

        public static int PropertyToID(string name) => ids.TryGetValue(name, out var id) ? id : ids[name] = ids.Count + 1;
    }

    public class Material : Object
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Shader shader { get; }

        public void SetFloat(int nameID, float value)
        {
            floats[nameID] = value;
        }

        public float GetFloat(int nameID) => floats.TryGetValue(nameID, out var value) ? value : 0;
    }

    public class Renderer : Component
    {
        public Material material = new Material(null);
    }

    public abstract class PropertyAttribute : System.Attribute
    {
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class SerializeField : System.Attribute
    {
    }
}
