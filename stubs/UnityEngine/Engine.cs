// Stand-in of the Unity engine: the player loop. Scripts' messages in Unity's order, coroutines,
// InvokeRepeating and scene loading. Its public members are the host's side of the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<AsyncOperation> pendingLoads = new List<AsyncOperation>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool loading;
        static float fixedTimeLeft;

        /// <summary>Builds the named scene's objects; the host sets it. Called while the engine holds back Awake.</summary>
        public static Action<string> SceneBuilder;

        /// <summary>Exceptions thrown by scripts' messages, logged as Unity does while the frame goes on.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        /// <summary>Destroys every object, coroutine and timer, and sets the clocks back to zero.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToArray()) DestroyNow(go);
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invocations.Clear();
            pendingLoads.Clear();
            Exceptions.Clear();
            fixedTimeLeft = 0f;
            Time.Reset();
            Input.Reset();
            Physics2D.Reset();
            SceneManager.Reset();
        }

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static void Register(MonoBehaviour mb) { behaviours.Add(mb); }

        internal static IEnumerable<GameObject> SceneObjects() { return objects.Where(go => !go.destroyed).ToArray(); }

        // ---- activation: Awake, OnEnable, OnDisable as objects and scripts are switched on and off ----

        internal static void RefreshHierarchy(GameObject go)
        {
            if (loading || go.destroyed) return;
            foreach (var component in go.components.ToArray())
                if (component is MonoBehaviour mb) Refresh(mb);
            if (!go.activeInHierarchy)
            {
                StopCoroutines(c => c.owner.gameObjectRef == go);
                // A body switched off leaves the physics world, and comes back at rest.
                foreach (var body in go.components.OfType<Rigidbody2D>()) body.velocity = Vector2.zero;
            }
            foreach (Transform child in go.transform) RefreshHierarchy(child.gameObject);
        }

        internal static void Refresh(MonoBehaviour mb)
        {
            if (loading || mb.destroyed) return;
            bool active = mb.gameObjectRef.activeInHierarchy;
            if (active && !mb.awoken)
            {
                mb.awoken = true;
                Send(mb, "Awake");
                active = mb.gameObjectRef.activeInHierarchy;
            }
            bool enable = active && mb.enabledState;
            if (enable && !mb.onEnableCalled)
            {
                mb.onEnableCalled = true;
                Send(mb, "OnEnable");
            }
            else if (!enable && mb.onEnableCalled)
            {
                mb.onEnableCalled = false;
                Send(mb, "OnDisable");
            }
        }

        // ---- messages ----

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return methods[(type, name)] = found;
        }

        /// <summary>Calls a script's message by name, as Unity does: any visibility, declared here or on a base class.</summary>
        public static void Send(MonoBehaviour mb, string message, object argument = null)
        {
            var method = FindMethod(mb.GetType(), message);
            if (method == null) return;
            try
            {
                var result = method.Invoke(mb, method.GetParameters().Length == 0 ? null : new[] { argument });
                if (result is IEnumerator routine && !mb.destroyed) StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        internal static void SendToObject(GameObject go, string message, object argument)
        {
            foreach (var component in go.components.ToArray())
                if (component is MonoBehaviour mb && mb.onEnableCalled) Send(mb, message, argument);
        }

        // ---- the frame ----

        /// <summary>Runs one frame of the given length in real seconds: FixedUpdate and physics, Start, Update,
        /// invokes and coroutines, LateUpdate, then a scene load that was asked for.</summary>
        public static void RunFrame(float seconds = 0.02f)
        {
            Time.BeginFrame(seconds);
            fixedTimeLeft += Time.deltaTime;
            while (fixedTimeLeft >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f)
            {
                fixedTimeLeft -= Time.fixedDeltaTime;
                Time.inFixedStep = true;
                CallStarts();
                ForEachRunning("FixedUpdate");
                Physics2D.Step(Time.fixedDeltaTime);
                ResumeCoroutines(YieldPhase.FixedUpdate);
                Time.inFixedStep = false;
            }
            CallStarts();
            ForEachRunning("Update");
            RunInvokes();
            ResumeCoroutines(YieldPhase.Update);
            ForEachRunning("LateUpdate");
            Input.EndFrame();
            if (SceneManager.pendingScene != null) LoadSceneNow(SceneManager.pendingScene);
        }

        /// <summary>Runs frames of the given length until the given real seconds have passed.</summary>
        public static void RunSeconds(float seconds, float frame = 0.02f)
        {
            for (float t = 0f; t < seconds - 1e-4f; t += frame) RunFrame(frame);
        }

        /// <summary>Sends Start to each enabled script that has not had it yet, as the frame does before its Updates.</summary>
        public static void CallStarts()
        {
            foreach (var mb in behaviours.ToArray())
                if (!mb.started && mb.onEnableCalled)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
        }

        static void ForEachRunning(string message)
        {
            foreach (var mb in behaviours.ToArray())
                if (mb.started && mb.onEnableCalled) Send(mb, message);
        }

        // ---- coroutines ----

        internal enum YieldPhase { Update, FixedUpdate }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!owner.gameObjectRef.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        static void Step(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            c.stepFrame = Time.frameCount;
            if (!more || c.stopped)
            {
                Finish(c);
                return;
            }
            c.waitingFor = c.routine.Current;
            switch (c.waitingFor)
            {
                case WaitForSeconds w: c.resumeAt = Time.timeAsDouble + w.seconds; break;
                case IEnumerator nested: c.waitingFor = StartCoroutine(c.owner, nested); break;
            }
        }

        static void Finish(Coroutine c)
        {
            c.done = true;
            coroutines.Remove(c);
        }

        static bool Ready(Coroutine c, YieldPhase phase)
        {
            // No case is ready in the FixedUpdate phase, so the pass after each physics step never
            // resumes a coroutine; any value not matched below, such as a WaitForFixedUpdate or
            // WaitForEndOfFrame if one is yielded, waits for a later frame's Update pass, unlike
            // Unity, which resumes those after the physics step and at the end of the same frame.
            switch (c.waitingFor)
            {
                case WaitForSeconds _: return phase == YieldPhase.Update && Time.timeAsDouble >= c.resumeAt;
                case Coroutine other: return phase == YieldPhase.Update && (other == null || other.done);
                case AsyncOperation op: return phase == YieldPhase.Update && op.isDone;
                default: return phase == YieldPhase.Update && Time.frameCount > c.stepFrame;
            }
        }

        static void ResumeCoroutines(YieldPhase phase)
        {
            foreach (var c in coroutines.ToArray())
            {
                if (c.done || c.stopped) continue;
                if (!c.owner.gameObjectRef.activeInHierarchy) { Finish(c); continue; }
                if (Ready(c, phase)) Step(c);
            }
        }

        static void StopCoroutines(Func<Coroutine, bool> which)
        {
            foreach (var c in coroutines.Where(which).ToArray())
            {
                c.stopped = true;
                Finish(c);
            }
        }

        // ---- Invoke ----

        class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double dueAt;
            public float repeatRate;
        }

        internal static void ScheduleInvoke(MonoBehaviour owner, string method, float delay, float repeatRate)
        {
            invocations.Add(new Invocation { owner = owner, method = method, dueAt = Time.timeAsDouble + delay, repeatRate = repeatRate });
        }

        static void RunInvokes()
        {
            foreach (var i in invocations.ToArray())
            {
                if (Time.timeAsDouble < i.dueAt) continue;
                if (i.repeatRate > 0f) i.dueAt += i.repeatRate;
                else invocations.Remove(i);
                Send(i.owner, i.method);
            }
        }

        // ---- unloading a scene ----

        static void DestroyNow(GameObject go)
        {
            foreach (Transform child in go.transform) DestroyNow(child.gameObject);
            foreach (var component in go.components.ToArray()) DestroyComponent(component);
            go.transform.DetachFromParent();
            go.destroyed = true;
            objects.Remove(go);
        }

        static void DestroyComponent(Component component)
        {
            if (component is MonoBehaviour mb)
            {
                if (mb.onEnableCalled)
                {
                    mb.onEnableCalled = false;
                    Send(mb, "OnDisable");
                }
                if (mb.awoken) Send(mb, "OnDestroy");
                StopCoroutines(c => c.owner == (object)mb);
                invocations.RemoveAll(i => i.owner == (object)mb);
                behaviours.Remove(mb);
            }
            component.destroyed = true;
        }

        // ---- scenes ----

        internal static void AddPendingLoad(AsyncOperation op) { pendingLoads.Add(op); }

        /// <summary>Unloads the current scene and builds the named one at once.</summary>
        public static void LoadSceneNow(string name)
        {
            SceneManager.pendingScene = null;
            foreach (var go in objects.ToArray())
                if (!go.destroyed && go.transform.parent == null) DestroyNow(go);
            SceneManager.activeSceneName = name;
            loading = true;
            try { SceneBuilder?.Invoke(name); }
            finally { loading = false; }
            foreach (var go in objects.ToArray())
                if (go.transform.parent == null) RefreshHierarchy(go);
            foreach (var op in pendingLoads) op.Complete();
            pendingLoads.Clear();
        }
    }
}
