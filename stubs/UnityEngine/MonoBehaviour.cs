// Stand-in for Unity's MonoBehaviour: Awake, OnEnable, OnDisable, Start, Update, OnDestroy and
// OnApplicationQuit are found by name and called by reflection as Unity does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool _lifecycleAwoken;
        internal bool _lifecycleStarted;

        private static readonly Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();

        // The parameterless instance method of that name, public or not, declared on the type or a
        // base of it below MonoBehaviour.
        internal static MethodInfo findMethod(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo found;
            if (_methods.TryGetValue(key, out found))
                return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            _methods[key] = found;
            return found;
        }

        internal void callMessage(string name)
        {
            MethodInfo m = findMethod(GetType(), name);
            if (m == null)
                return;
            try
            {
                m.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        // Awake once, then OnEnable while enabled.
        internal void wake()
        {
            if (!_lifecycleAwoken)
            {
                _lifecycleAwoken = true;
                callMessage("Awake");
            }
            if (enabled && !_destroyed && gameObject.activeInHierarchy)
                callMessage("OnEnable");
        }
    }

    public sealed class WaitForFixedUpdate
    {
    }

    /// <summary>
    /// The frame loop that the host drives: each frame moves Time on by a fixed step, calls Start
    /// once on new behaviours, then Update.
    /// </summary>
    public static class EngineLoop
    {
        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
                RunFrame();
        }

        public static void RunFrame()
        {
            Time.time += Time.deltaTime;

            List<MonoBehaviour> behaviours = awokenBehaviours();
            foreach (MonoBehaviour mb in behaviours)
            {
                if (!mb._lifecycleStarted && isLive(mb))
                {
                    mb._lifecycleStarted = true;
                    mb.callMessage("Start");
                }
            }
            foreach (MonoBehaviour mb in behaviours)
            {
                if (mb._lifecycleStarted && isLive(mb))
                    mb.callMessage("Update");
            }
        }

        // The awoken behaviours of the active objects, in scene order.
        internal static List<MonoBehaviour> awokenBehaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (!go.activeInHierarchy)
                    continue;
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb._lifecycleAwoken)
                        behaviours.Add(mb);
                }
            }
            return behaviours;
        }

        internal static bool isLive(MonoBehaviour mb)
        {
            return !mb._destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
        }

        /// <summary>The scene's top-level objects, in creation order.</summary>
        public static GameObject[] GetRootObjects()
        {
            return GameObject.all.FindAll(g => g.transform.parent == null).ToArray();
        }

        /// <summary>
        /// Destroys every object, rewinds time and drops unsaved PlayerPrefs, as a restart of the
        /// game would (used by tests).
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in GetRootObjects())
                Object.Destroy(go);
            Time.time = 0f;
            PlayerPrefs.reload();
        }
    }
}
