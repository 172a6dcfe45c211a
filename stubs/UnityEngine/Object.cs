// Stand-in for Unity's UnityEngine.Object: names, Instantiate (deep copy of a GameObject with its
// children and components, references inside the copy pointed at the copy), Destroy, and Unity's
// "fake null" (a destroyed object compares equal to null).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Mimics UnityEngine.Object's fake null, where a destroyed object equals null and converts to
    /// false, and clones a GameObject tree through Instantiate, pointing references inside the copy
    /// at the copied objects. It differs from Unity in the ways noted below.
    /// </summary>
    public class Object
    {
        internal bool _destroyed;
        private string _name;

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public static Object Instantiate(Object original)
        {
            // In this stub, any argument other than a GameObject throws InvalidCastException.
            // Unity's Instantiate also takes a component, copying its GameObject and returning the
            // copied component.
            return CloneHierarchy((GameObject)original);
        }

        public static void Destroy(Object obj)
        {
            if (obj == null)
                return;
            if (obj is GameObject)
                ((GameObject)obj).destroyHierarchy();
            else if (obj is Component)
                ((Component)obj).gameObject.removeComponent((Component)obj);
            else
                obj._destroyed = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (!go.activeInHierarchy)
                    continue;
                Component c = go.GetComponent(type);
                if (c != null)
                    return c;
            }
            return null;
        }

        public override string ToString()
        {
            // In this stub this gives the bare name. Unity's ToString adds the type in parentheses
            // after the name.
            return name;
        }

        private static bool isNull(Object o)
        {
            return ReferenceEquals(o, null) || o._destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = isNull(a);
            bool bNull = isNull(b);
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !isNull(o);
        }

        public override bool Equals(object other)
        {
            return other is Object ? this == (Object)other : other == null && isNull(this);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // ---- Instantiate ----

        private static GameObject CloneHierarchy(GameObject original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<GameObject> sources = new List<GameObject>();
            collect(original, sources);

            // Objects first, so that every reference can be mapped when the fields are copied.
            foreach (GameObject src in sources)
            {
                GameObject copy = new GameObject(src == original ? src.name + "(Clone)" : src.name, false);
                copy._activeSelf = src._activeSelf;
                map[src] = copy;
                map[src.transform] = copy.transform;
            }
            foreach (GameObject src in sources)
            {
                GameObject copy = (GameObject)map[src];
                foreach (Component c in src.components)
                {
                    if (c is Transform)
                        continue;
                    Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                    cc._gameObject = copy;
                    copy.components.Add(cc);
                    map[c] = cc;
                }
            }
            foreach (GameObject src in sources)
            {
                GameObject copy = (GameObject)map[src];
                Transform t = copy.transform;
                t.localPosition = src.transform.localPosition;
                t.localScale = src.transform.localScale;
                if (src != original)
                    t.attach((Transform)map[src.transform.parent]);
                foreach (Component c in src.components)
                {
                    if (!(c is Transform))
                        copyFields(c, (Component)map[c], map);
                }
            }

            GameObject root = (GameObject)map[original];
            GameObject.register(root);
            return root;
        }

        private static void collect(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.transform.children)
                collect(child.gameObject, list);
        }

        private static void copyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Private fields of game types are never copied here, even when marked
                    // [SerializeField], and public [NonSerialized] fields are copied. Unity's
                    // Instantiate does the opposite in both cases.
                    bool serialized = f.IsPublic || t.Assembly == typeof(Object).Assembly;
                    if (!serialized || f.IsInitOnly || f.Name.StartsWith("_lifecycle"))
                        continue;
                    f.SetValue(dst, remap(f.GetValue(src), map));
                }
            }
        }

        private static object remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object)
            {
                Object mapped;
                return map.TryGetValue((Object)value, out mapped) ? mapped : value;
            }
            if (value is Array)
            {
                Array source = (Array)value;
                Array copy = Array.CreateInstance(source.GetType().GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++)
                    copy.SetValue(remap(source.GetValue(i), map), i);
                return copy;
            }
            if (value != null && value.GetType().IsClass && value.GetType().Assembly != typeof(object).Assembly && value.GetType().IsDefined(typeof(SerializableAttribute), false))
            {
                // A [Serializable] class held in a field is copied by value, as Unity serializes it.
                object copy = Activator.CreateInstance(value.GetType(), true);
                foreach (FieldInfo f in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    f.SetValue(copy, remap(f.GetValue(value), map));
                return copy;
            }
            if (value is IList && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in (IList)value)
                    copy.Add(remap(item, map));
                return copy;
            }
            return value;
        }
    }
}
