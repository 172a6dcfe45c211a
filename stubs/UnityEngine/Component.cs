// Stand-ins for Unity's Component, Behaviour, Transform and Renderer.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject _gameObject;

        public GameObject gameObject
        {
            get { return _gameObject; }
        }

        public Transform transform
        {
            get { return _gameObject.transform; }
        }

        public override string name
        {
            get { return _gameObject.name; }
            set { _gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return _gameObject.GetComponent<T>();
        }

    }

    public class Behaviour : Component
    {
        internal bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value)
                    return;
                _enabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb != null && mb._lifecycleAwoken && gameObject.activeInHierarchy)
                    mb.callMessage(value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value); }
        }

        /// <summary>
        /// Unlike Unity's SetParent, which by default adjusts local values to keep the world
        /// position, localPosition and localScale are left unchanged here.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            gameObject.changeActivity(() =>
            {
                detach();
                attach(newParent);
            });
        }

        internal void attach(Transform newParent)
        {
            _parent = newParent;
            if (newParent != null)
                newParent.children.Add(this);
        }

        internal void detach()
        {
            if (_parent != null)
                _parent.children.Remove(this);
            _parent = null;
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>The direct child of that name, or null.</summary>
        public Transform Find(string name)
        {
            // Unlike Unity's Find, a name with slashes is not treated as a path, so "a/b" matches
            // only a child literally named that.
            return children.Find(child => child.name == name);
        }
    }
}
