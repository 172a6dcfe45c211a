// Stand-in for Unity's GameObject: a named object with a Transform and components, found by name
// with Find (active objects only), switched with SetActive (Awake on first activation, then
// OnEnable/OnDisable), and reached with SendMessage (non-public methods too).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        internal bool _activeSelf = true;
        private readonly Transform _transform;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool register)
        {
            this.name = name;
            _transform = new Transform();
            _transform._gameObject = this;
            components.Add(_transform);
            if (register)
                all.Add(this);
        }

        // Adds a freshly copied hierarchy to the scene and wakes its active objects.
        internal static void register(GameObject root)
        {
            List<GameObject> list = new List<GameObject>();
            root.collectHierarchy(list);
            all.AddRange(list);
            foreach (GameObject go in list)
            {
                if (go.activeInHierarchy)
                    go.activateComponents();
            }
        }

        public Transform transform
        {
            get { return _transform; }
        }

        public bool activeSelf
        {
            get { return _activeSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (_destroyed || !_activeSelf)
                    return false;
                Transform parent = _transform.parent;
                return parent == null || parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (_activeSelf != value)
                changeActivity(() => _activeSelf = value);
        }

        // Runs a change and then wakes or disables each object of this hierarchy whose activity it
        // changed.
        internal void changeActivity(Action change)
        {
            List<GameObject> list = new List<GameObject>();
            collectHierarchy(list);
            List<GameObject> before = list.FindAll(g => g.activeInHierarchy);
            change();
            foreach (GameObject go in list)
            {
                bool was = before.Contains(go);
                if (was == go.activeInHierarchy)
                    continue;
                if (was)
                    go.deactivateComponents();
                else
                    go.activateComponents();
            }
        }

        internal void collectHierarchy(List<GameObject> list)
        {
            list.Add(this);
            foreach (Transform child in _transform.children.ToArray())
                child.gameObject.collectHierarchy(list);
        }

        internal void activateComponents()
        {
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb._destroyed && activeInHierarchy)
                    mb.wake();
            }
        }

        internal void deactivateComponents()
        {
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb._lifecycleAwoken && mb.enabled)
                    mb.callMessage("OnDisable");
            }
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T && !c._destroyed)
                    return (T)(object)c;
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c) && !c._destroyed)
                    return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<GameObject> list = new List<GameObject>();
            collectHierarchy(list);
            List<T> result = new List<T>();
            foreach (GameObject go in list)
            {
                if (!includeInactive && !go.activeInHierarchy)
                    continue;
                foreach (Component c in go.components)
                {
                    if (c is T && !c._destroyed)
                        result.Add((T)(object)c);
                }
            }
            return result.ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c._gameObject = this;
            components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && activeInHierarchy)
                mb.wake();
            return c;
        }

        /// <summary>
        /// Unlike Unity's Find, a name containing '/' is not followed as a path through the
        /// hierarchy; it must equal an object's whole name, and among several active matches the
        /// one registered earliest wins.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in all)
            {
                if (go.name == name && go.activeInHierarchy)
                    return go;
            }
            return null;
        }

        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb._destroyed)
                    continue;
                MethodInfo m = MonoBehaviour.findMethod(mb.GetType(), methodName);
                if (m == null)
                    continue;
                received = true;
                m.Invoke(mb, null);
            }
            if (!received)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        internal void removeComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && mb._lifecycleAwoken)
            {
                if (mb.enabled && activeInHierarchy)
                    mb.callMessage("OnDisable");
                mb.callMessage("OnDestroy");
            }
            c._destroyed = true;
            components.Remove(c);
        }

        internal void destroyHierarchy()
        {
            if (_destroyed)
                return;
            List<GameObject> list = new List<GameObject>();
            collectHierarchy(list);
            foreach (GameObject go in list)
            {
                if (go.activeInHierarchy)
                    go.deactivateComponents();
            }
            foreach (GameObject go in list)
            {
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb._lifecycleAwoken)
                        mb.callMessage("OnDestroy");
                    c._destroyed = true;
                }
                go._destroyed = true;
                all.Remove(go);
            }
            _transform.detach();
        }
    }
}
