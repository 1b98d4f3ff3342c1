// Stand-in for the Unity engine: only the members that the game's scripts and the example host call.
// Scene objects live in memory; nothing is rendered, and the host sets the platform, keys and layers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>A copy of a GameObject with its children and components.</summary>
        public static Object Instantiate(Object original)
        {
            // Unity accepts any Object and names the clone with a "(Clone)" suffix; this stub only
            // takes a GameObject and keeps the name unchanged.
            return ((GameObject)original).Copy(null);
        }

        /// <summary>
        /// Unity destroys at the end of the frame and accepts any Object; this stub removes the
        /// GameObject and its children at once and casts, so passing a component throws
        /// InvalidCastException.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = (GameObject)obj;
            GameObject.all.Remove(go);
            foreach (Transform child in go.transform.children.ToArray())
                Destroy(child.gameObject);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        private readonly List<Component> _components = new List<Component>();

        public int layer;
        public bool activeSelf { get; private set; }
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = new Transform { gameObject = this };
            all.Add(this);
        }

        /// <summary>Runs the component's Awake, as the engine does when a component is added.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Add(component);
            Invoke(component, "Awake", new object[0]);
            return component;
        }

        private void Add(Component component)
        {
            component.gameObject = this;
            _components.Add(component);
        }

        public static GameObject Find(string name)
        {
            // Checks activeSelf only, where Unity requires the object to be active in the
            // hierarchy, so here a child of an inactive parent is still found.
            return all.FirstOrDefault(go => go.name == name && go.activeSelf);
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        /// <summary>Calls the method of that name, public or not, on every component that has it.</summary>
        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (Component component in _components.ToArray())
                received |= Invoke(component, methodName, new object[] { value });
            if (!received)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        private static bool Invoke(Component component, string methodName, object[] value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return false;
            object[] args = method.GetParameters().Length == 0 ? null : value;
            method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
            return true;
        }

        public void SetActive(bool value)
        {
            // Unity also calls OnEnable or OnDisable here; this stub only sets the flag.
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return _components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.childCount; i++)
                found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
            return found;
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name) { layer = layer, activeSelf = activeSelf };
            copy.transform.position = transform.position;
            copy.transform.parent = parent;
            foreach (Component component in _components)
                copy.Add(component.Copy());
            foreach (Transform child in transform.children)
                child.gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform _parent;

        public Vector3 position;

        public Transform parent
        {
            get { return _parent; }
            set
            {
                // Unity keeps the world position when reparenting; this stub leaves position
                // untouched.
                if (_parent != null) _parent.children.Remove(this);
                _parent = value;
                if (_parent != null) _parent.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>Follows an "a/b/c" path of child names; null where a name is missing.</summary>
        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string part in path.Split('/'))
            {
                found = found.children.FirstOrDefault(child => child.gameObject.name == part);
                if (found == null) return null;
            }
            return found;
        }

        public Transform FindChild(string path)
        {
            return Find(path);
        }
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
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color green { get { return new Color { g = 1, a = 1 }; } }
    }

    public static class Gizmos
    {
        public static Color color;
        /// <summary>Each line drawn, as its start and end.</summary>
        public static readonly List<Vector3[]> drawnLines = new List<Vector3[]>();

        public static void DrawLine(Vector3 from, Vector3 to)
        {
            drawnLines.Add(new[] { from, to });
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android,
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        /// <summary>Set by Quit; no process is ended.</summary>
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public enum KeyCode
    {
        Escape,
    }

    public static class Input
    {
        /// <summary>The keys the host reports pressed in this frame.</summary>
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }
    }

    public struct LayerMask
    {
        /// <summary>The project's layer names, as the host fills them.</summary>
        public static readonly Dictionary<string, int> layers = new Dictionary<string, int>();

        public static int NameToLayer(string layerName)
        {
            int layer;
            return layers.TryGetValue(layerName, out layer) ? layer : -1;
        }
    }

    public class WWW
    {
        /// <summary>Set by the host as the request advances, from 0 to 1.</summary>
        public float progress;
    }

    public static class Mathf
    {
        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }
    }

    public class Animator : Behaviour
    {
        private Dictionary<string, int> _integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value)
        {
            _integers[name] = value;
        }

        public int GetInteger(string name)
        {
            int value;
            return _integers.TryGetValue(name, out value) ? value : 0;
        }

        internal override Component Copy()
        {
            Animator copy = (Animator)base.Copy();
            copy._integers = new Dictionary<string, int>(_integers);
            return copy;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
