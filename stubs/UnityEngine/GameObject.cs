// Stand-in for the Unity engine's GameObject (UnityEngine): only the members the game calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_inScene;            // false for prefabs loaded from Resources (no messages)
        internal bool m_dontDestroyOnLoad;
        private Transform m_transform;
        private string m_tag = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type t in components)
            {
                AddComponent(t);
            }
        }

        // A GameObject outside the running scene (a Resources prefab or an Instantiate copy under construction).
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            m_inScene = inScene;
            if (inScene)
            {
                EngineLoop.AddToScene(this);
            }
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return m_transform; } }

        public string tag
        {
            get { return m_tag; }
            // Any string is stored here, whereas Unity throws a UnityException when the tag is not
            // one defined in the project's tag list.
            set { m_tag = value; }
        }

        /// <summary>
        /// Any int is kept here, whereas Unity logs an error and refuses a layer outside 0 to 31.
        /// </summary>
        public int layer { get; set; }
        public bool isStatic { get; set; }

        public bool activeSelf { get { return m_activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                Transform p = m_transform.parent;
                return m_activeSelf && (p == null || p.gameObject.activeInHierarchy);
            }
        }

        // Unity 3's flag: reads whether the object is active in the scene; setting it is SetActive.
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value)
            {
                return;
            }
            m_activeSelf = value;
            EngineLoop.RefreshTree(this);
        }

        public void SetActiveRecursively(bool state)
        {
            SetActiveTree(this, state);
            EngineLoop.RefreshTree(this);
        }

        private static void SetActiveTree(GameObject go, bool state)
        {
            go.m_activeSelf = state;
            foreach (Transform child in go.m_transform.m_children)
            {
                SetActiveTree(child.gameObject, state);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // The [RequireComponent] types missing here are attached first, as Unity does; then all those attached are woken,
        // the required ones first, so a required component's Awake already sees the component that required it.
        public Component AddComponent(Type componentType)
        {
            int first = m_components.Count;
            Component c = Attach(componentType);
            foreach (Component attached in m_components.GetRange(first, m_components.Count - first))
            {
                EngineLoop.ComponentAdded(attached);
            }
            return c;
        }

        private Component Attach(Type componentType)
        {
            foreach (Type required in RequiredTypes(componentType))
            {
                if (GetComponent(required) == null)
                {
                    Attach(required);
                }
            }
            return CreateComponent(componentType);
        }

        internal static List<Type> RequiredTypes(Type componentType)
        {
            List<Type> types = new List<Type>();
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                // Only the first type named by each RequireComponent attribute is read here,
                // unlike Unity, which also attaches the second and third types the attribute can
                // name.
                if (rc.m_Type0 != null && rc.m_Type0 != componentType)
                {
                    types.Add(rc.m_Type0);
                }
            }
            return types;
        }

        // Creates and attaches a component without any message (used by Instantiate and Resources too).
        internal Component CreateComponent(Type componentType)
        {
            if (componentType == typeof(Transform))
            {
                return m_transform;
            }
            if (componentType.IsAbstract || !typeof(Component).IsAssignableFrom(componentType))
            {
                Debug.LogError("AddComponent: " + componentType + " is not a component type");
                return null;
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            Instantiator.FillSerializedDefaults(c, 0);
            c.m_gameObject = this;
            m_components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
            {
                if (type.IsInstanceOfType(c) && IsAlive(c))
                {
                    return c;
                }
            }
            return null;
        }

        // By class name (the class itself or a class deriving from it).
        public Component GetComponent(string type)
        {
            foreach (Component c in m_components)
            {
                if (!IsAlive(c))
                {
                    continue;
                }
                for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                {
                    if (t.Name == type || t.FullName == type)
                    {
                        return c;
                    }
                }
            }
            return null;
        }

        public T[] GetComponents<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (Component c in m_components)
            {
                T tc = c as T;
                if (tc != null && IsAlive(c))
                {
                    found.Add(tc);
                }
            }
            return found.ToArray();
        }

        // Depth first, this object first; only active objects.
        public T GetComponentInChildren<T>() where T : Component
        {
            return (T)GetComponentInChildren(typeof(T));
        }

        public Component GetComponentInChildren(Type type)
        {
            if (!activeInHierarchy)
            {
                return null;
            }
            Component c = GetComponent(type);
            if (c != null)
            {
                return c;
            }
            foreach (Transform child in m_transform.m_children)
            {
                c = child.gameObject.GetComponentInChildren(type);
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            List<T> found = new List<T>();
            CollectInChildren(this, includeInactive, found);
            return found.ToArray();
        }

        private static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> found) where T : Component
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return;
            }
            found.AddRange(go.GetComponents<T>());
            foreach (Transform child in go.m_transform.m_children)
            {
                CollectInChildren(child.gameObject, includeInactive, found);
            }
        }

        // Calls the method of that name (private or public) on every behaviour of this active object.
        public void SendMessage(string methodName, object value)
        {
            Send(methodName, new object[] { value }, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            Send(methodName, null, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            Send(methodName, new object[] { value }, options);
        }

        private void Send(string methodName, object[] args, SendMessageOptions options)
        {
            if (!EngineLoop.SendMessageTo(this, methodName, args) && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public NetworkView networkView { get { return GetComponent<NetworkView>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }

        // An active scene object by name, or by path ("Parent/Child"; a leading '/' means a root object).
        public static GameObject Find(string name)
        {
            if (name == null)
            {
                return null;
            }
            bool rootOnly = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in EngineLoop.SceneObjects())
            {
                if (go.name != parts[parts.Length - 1] || !go.activeInHierarchy)
                {
                    continue;
                }
                Transform t = go.m_transform;
                bool match = true;
                for (int i = parts.Length - 2; i >= 0 && match; i--)
                {
                    t = t.parent;
                    match = t != null && t.name == parts[i];
                }
                if (match && (!rootOnly || t.parent == null))
                {
                    return go;
                }
            }
            return null;
        }

        // A mesh object with a renderer and a collider of the primitive's shape (the mesh itself is not made).
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>();
            if (type == PrimitiveType.Sphere)
            {
                go.AddComponent<SphereCollider>();
            }
            else if (type == PrimitiveType.Cube)
            {
                go.AddComponent<BoxCollider>();
            }
            else
            {
                // Every other primitive type, Capsule and Cylinder included, gets a MeshCollider
                // here, whereas Unity gives those two a CapsuleCollider.
                go.AddComponent<MeshCollider>();
            }
            go.AddComponent<MeshRenderer>();
            return go;
        }
    }
}
