// Stand-in for Unity's MonoBehaviour: Awake, OnEnable, OnDisable, Start, Update and OnDestroy are
// found by name and called by reflection as Unity does; coroutines and Invoke run on the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool _lifecycleAwoken;
        internal bool _lifecycleStarted;

        private static readonly Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();

        // argCount -1: any method of that name with no parameter or one parameter.
        internal static MethodInfo findMethod(Type type, string name, int argCount)
        {
            string key = type.FullName + "." + name + "/" + argCount;
            MethodInfo found;
            if (_methods.TryGetValue(key, out found))
                return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    int count = m.GetParameters().Length;
                    if (m.Name == name && (count == argCount || (argCount == -1 && count <= 1)) && (found == null || count == 0))
                        found = m;
                }
                if (found != null)
                    break;
            }
            _methods[key] = found;
            return found;
        }

        internal void callMessage(string name)
        {
            MethodInfo m = findMethod(GetType(), name, 0);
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

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine(this, routine);
            if (co.step())
                EngineLoop.coroutines.Add(co);
            return co;
        }

        public void StopAllCoroutines()
        {
            EngineLoop.coroutines.RemoveAll(c => c.owner == this);
        }

        public void Invoke(string methodName, float time)
        {
            StartCoroutine(invokeLater(methodName, time));
        }

        private IEnumerator invokeLater(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            callMessage(methodName);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        private readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        private float _resumeTime;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            _stack.Push(routine);
        }

        // Runs until the next yield; false once the routine has ended or its owner is gone.
        internal bool step()
        {
            if (owner == null || !owner.gameObject.activeInHierarchy)
                return false;
            if (Time.time < _resumeTime)
                return true;
            while (_stack.Count > 0)
            {
                IEnumerator top = _stack.Peek();
                if (!top.MoveNext())
                {
                    _stack.Pop();
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator)
                {
                    _stack.Push((IEnumerator)current);
                    continue;
                }
                if (current is WaitForSeconds)
                    _resumeTime = Time.time + ((WaitForSeconds)current).seconds;
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The frame loop that the host drives: each frame moves Time on by a fixed step, calls Start
    /// once on new behaviours, then Update, then resumes coroutines.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
                RunFrame();
        }

        public static void RunFrame()
        {
            Time.frameCount++;
            Time.time += Time.deltaTime;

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
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!co.step())
                    coroutines.Remove(co);
            }
        }

        private static bool isLive(MonoBehaviour mb)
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
            coroutines.Clear();
            Time.time = 0f;
            Time.frameCount = 0;
            PlayerPrefs.reload();
        }
    }
}
