// Stand-in for the Unity engine: the player loop. Unity is not here, so the host steps each frame
// with Engine.Step, which calls the scripts' messages as Unity does and resumes coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        // One frame: Start where due, then FixedUpdate and Update, then the coroutines.
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            MonoBehaviour[] live = behaviours.ToArray();
            foreach (MonoBehaviour behaviour in live)
            {
                if (!behaviour.hasStarted && !behaviour.destroyed && behaviour.isActiveAndEnabled)
                {
                    behaviour.hasStarted = true;
                    Call(behaviour, "Start");
                }
            }
            // FixedUpdate runs exactly once per Step whatever deltaTime is, unlike Unity, which
            // runs it at a fixed timestep, zero or several times a frame.
            foreach (string message in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour behaviour in live)
                {
                    if (behaviour.hasStarted && !behaviour.destroyed && behaviour.isActiveAndEnabled)
                    {
                        Call(behaviour, message);
                    }
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                Resume(coroutine);
            }
        }

        internal static void Add(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            if (behaviour.gameObject.activeInHierarchy)
            {
                Wake(behaviour);
            }
        }

        static void Wake(MonoBehaviour behaviour)
        {
            if (!behaviour.hasAwoken)
            {
                behaviour.hasAwoken = true;
                Call(behaviour, "Awake");
            }
            if (behaviour.enabled && !behaviour.destroyed)
            {
                Call(behaviour, "OnEnable");
            }
        }

        internal static void Activate(GameObject gameObject, bool active)
        {
            foreach (Component component in gameObject.components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    if (active)
                    {
                        Wake(behaviour);
                    }
                    else if (behaviour.hasAwoken && behaviour.enabled)
                    {
                        Call(behaviour, "OnDisable");
                    }
                }
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Activate(child.gameObject, active);
                }
            }
        }

        internal static void Enable(Behaviour target, bool value)
        {
            if (target is MonoBehaviour behaviour && behaviour.hasAwoken && behaviour.gameObject.activeInHierarchy)
            {
                Call(behaviour, value ? "OnEnable" : "OnDisable");
            }
        }

        internal static void Destroy(Object obj)
        {
            if (obj == null || obj.destroyed)
            {
                return;
            }
            if (obj is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform.children.ToArray())
                {
                    Destroy(child.gameObject);
                }
                gameObject.transform.parent?.children.Remove(gameObject.transform);
                foreach (Component component in gameObject.components.ToArray())
                {
                    Destroy(component);
                }
            }
            else if (obj is MonoBehaviour behaviour)
            {
                behaviours.Remove(behaviour);
                if (behaviour.hasAwoken && behaviour.isActiveAndEnabled)
                {
                    Call(behaviour, "OnDisable");
                }
                if (behaviour.hasAwoken)
                {
                    Call(behaviour, "OnDestroy");
                }
                behaviour.gameObject.components.Remove(behaviour);
            }
            obj.destroyed = true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine(owner, routine);
            coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        static void Resume(Coroutine coroutine)
        {
            if (coroutine.owner.destroyed || !coroutine.owner.gameObject.activeInHierarchy)
            {
                coroutines.Remove(coroutine);
                return;
            }
            object wait = coroutine.routine.Current;
            // Only WaitForSeconds and AsyncOperation hold a coroutine back; any other yielded
            // value, a nested Coroutine included, waits just one frame, whereas Unity waits for a
            // nested coroutine to finish.
            if ((wait is WaitForSeconds && Time.time < coroutine.resumeAt) || (wait is AsyncOperation operation && !operation.isDone))
            {
                return;
            }
            Advance(coroutine);
        }

        static void Advance(Coroutine coroutine)
        {
            bool more;
            try
            {
                more = coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                more = false;
            }
            if (!more)
            {
                coroutines.Remove(coroutine);
            }
            else if (coroutine.routine.Current is WaitForSeconds wait)
            {
                coroutine.resumeAt = Time.time + wait.seconds;
            }
        }

        // Calls a message by name, private or not; an exception is logged and the frame goes on.
        internal static void Call(MonoBehaviour behaviour, string message)
        {
            Type type = behaviour.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                messages[(type, message)] = method;
            }
            try
            {
                method?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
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
        internal readonly IEnumerator routine;
        internal float resumeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }
    }

    // Done when progress reaches 1.
    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// Settable here, unlike Unity's read-only progress; isDone follows from it.
        /// </summary>
        public float progress { get; set; }

        public bool isDone
        {
            get { return progress >= 1f; }
        }
    }
}
