// Stand-in for the Unity engine (UnityEngine): the player loop. Not a Unity API: the start program and the tests
// drive frames through it. One frame is a fixed 1/30 s of simulated time, so runs repeat exactly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Invocation { public MonoBehaviour target; public string method; public float at; public float repeat; public bool cancelled; }
        class Timed { public float at; public Action action; }

        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<Timed> timed = new List<Timed>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
        static bool building;
        static string pendingScene;

        public const float FrameTime = 1f / 30f;

        // The start program builds a named scene's objects here.
        public static Action<string> SceneBuilder;
        public static event Action Resetting;
        public static string CurrentScene { get; private set; }
        public static bool QuitRequested { get; internal set; }
        public static readonly List<Exception> Exceptions = new List<Exception>();

        public static void Reset(string saveFolder)
        {
            Resetting?.Invoke();
            foreach (GameObject go in roots.ToArray()) DestroyNow(go);
            roots.Clear(); coroutines.Clear(); invocations.Clear(); timed.Clear(); toDestroy.Clear(); pendingAwake.Clear();
            Exceptions.Clear();
            pendingScene = null; CurrentScene = null; QuitRequested = false; building = false;
            Time.Reset();
            Input.Reset();
            AsyncOperation.Clear();
            AndroidJavaObject.ResetBridge();
            Application.persistentDataPath = saveFolder;
            PlayerPrefs.Load();
        }

        public static IEnumerable<GameObject> SceneObjects()
        {
            var all = new List<GameObject>();
            foreach (GameObject r in roots.ToArray()) Walk(r.transform, all);
            return all;
        }

        public static IList<GameObject> Roots { get { return roots.AsReadOnly(); } }

        static void Walk(Transform t, List<GameObject> all)
        {
            all.Add(t.gameObject);
            foreach (Transform c in t.children) Walk(c, all);
        }

        // Scene loading: the objects not kept are ended, then the builder makes the scene, then they wake.
        internal static void RequestScene(string name) { pendingScene = name; }

        public static void LoadNow(string name)
        {
            pendingScene = null;
            foreach (GameObject go in roots.ToArray()) if (!go.keptOnLoad) DestroyNow(go);
            CurrentScene = name;
            Debug.Log("Loading scene " + name);
            BeginBuild();
            try { SceneBuilder?.Invoke(name); }
            finally { EndBuild(); }
        }

        public static void BeginBuild() { building = true; }

        public static void EndBuild()
        {
            building = false;
            foreach (MonoBehaviour mb in pendingAwake.ToArray()) if (mb && mb.gameObject.activeInHierarchy) Awaken(mb);
            pendingAwake.Clear();
        }

        internal static void Attach(GameObject go)
        {
            SetInScene(go.transform);
            if (go.transform.parent == null) AddRoot(go);
            if (go.activeInHierarchy) ActivationChanged(go, true);
        }

        static void SetInScene(Transform t)
        {
            t.gameObject.inScene = true;
            foreach (Transform c in t.children) SetInScene(c);
        }

        internal static void AddRoot(GameObject go) { if (!roots.Contains(go)) roots.Add(go); }

        internal static void RemoveRoot(GameObject go) { roots.Remove(go); }

        internal static void Awaken(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.awakened) return;
            if (building) { if (!pendingAwake.Contains(mb)) pendingAwake.Add(mb); return; }
            mb.awakened = true;
            Call(mb, "Awake");
            if (mb && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
        }

        internal static void ActivationChanged(GameObject go, bool active)
        {
            var list = new List<MonoBehaviour>();
            CollectBehaviours(go.transform, list, active);
            foreach (MonoBehaviour mb in list)
            {
                if (!mb) continue;
                if (active)
                {
                    if (!mb.awakened) Awaken(mb);
                    else if (mb.enabled) Call(mb, "OnEnable");
                }
                else
                {
                    foreach (Coroutine c in mb.coroutines) c.done = true;
                    if (mb.awakened && mb.enabled) Call(mb, "OnDisable");
                }
            }
        }

        static void CollectBehaviours(Transform t, List<MonoBehaviour> list, bool activeOnly)
        {
            if (t.gameObject.destroyed) return;
            if (activeOnly && !t.gameObject.activeSelf) return;
            foreach (Component c in t.gameObject.components.ToArray()) if (c is MonoBehaviour mb) list.Add(mb);
            foreach (Transform child in t.children.ToArray()) CollectBehaviours(child, list, activeOnly);
        }

        internal static void EnabledChanged(MonoBehaviour mb, bool enabled)
        {
            if (!mb.awakened) return;
            Call(mb, enabled ? "OnEnable" : "OnDisable");
        }

        internal static void DestroyAtEndOfFrame(Object obj) { if (!toDestroy.Contains(obj)) toDestroy.Add(obj); }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                var list = new List<MonoBehaviour>();
                CollectBehaviours(go.transform, list, false);
                bool active = go.activeInHierarchy && go.inScene;
                foreach (MonoBehaviour mb in list) EndBehaviour(mb, active && mb.gameObject.activeInHierarchy);
                MarkDestroyed(go.transform);
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                roots.Remove(go);
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour mb) EndBehaviour(mb, mb.gameObject.activeInHierarchy);
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }

        static void EndBehaviour(MonoBehaviour mb, bool active)
        {
            if (mb.destroyed) return;
            foreach (Coroutine c in mb.coroutines) c.done = true;
            if (mb.awakened && active && mb.enabled) Call(mb, "OnDisable");
            if (mb.awakened) Call(mb, "OnDestroy");
            mb.destroyed = true;
            CancelInvoke(mb, null);
        }

        static void MarkDestroyed(Transform t)
        {
            t.gameObject.destroyed = true;
            foreach (Component c in t.gameObject.components) c.destroyed = true;
            foreach (Transform child in t.children) MarkDestroyed(child);
        }

        // Runs an action after some simulated seconds (used by delayed Destroy and the stand-ins).
        public static void After(float seconds, Action action) { timed.Add(new Timed { at = Time.time + seconds, action = action }); }

        // Messages are found by name on the script's class or its bases, public or not, as Unity does.
        public static MethodInfo FindMessage(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            if (messages.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethod) { found = m; break; }
                }
                if (found != null) break;
            }
            messages[key] = found;
            return found;
        }

        static void Call(MonoBehaviour mb, string message)
        {
            MethodInfo m = FindMessage(mb.GetType(), message);
            if (m == null || m.GetParameters().Length != 0) return;
            object result = RunMessage(mb, m, null);
            // Any message whose method returns an IEnumerator is started as a coroutine here,
            // Update included. Unity does not run Update as a coroutine.
            if (result is IEnumerator routine) StartCoroutine(mb, routine, null);
        }

        public static object RunMessage(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try { return m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Report(e.InnerException ?? e); }
            catch (Exception e) { Report(e); }
            return null;
        }

        /// <summary>
        /// Unity logs an exception thrown by a script and goes on with the frame. This stub does
        /// that too, and also keeps each exception in Exceptions so a test can check them after the
        /// run.
        /// </summary>
        public static void Report(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            var co = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            co.stack.Push(routine);
            owner.coroutines.Add(co);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static bool Ready(Coroutine co, string phase)
        {
            object w = co.waitingFor;
            switch (w)
            {
                case WaitForSeconds _: return Time.time >= co.resumeAt - 0.0001f;
                case WaitForEndOfFrame _: return phase == "end";
                case WaitForFixedUpdate _: return phase == "fixed";
                case WaitUntil u: return phase == "update" && u.predicate();
                case WaitWhile ww: return phase == "update" && !ww.predicate();
                case Coroutine c: return c.done;
                case AsyncOperation op: return op.isDone;
                default: return phase == "update";
            }
        }

        static void Step(Coroutine co)
        {
            while (!co.done && co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Report(e); co.done = true; break; }
                if (!more) { co.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                // a local file read is done when it starts: the routine goes on at once
                if (y is WWW) continue;
                co.waitingFor = y;
                if (y is WaitForSeconds s) co.resumeAt = Time.time + s.seconds;
                return;
            }
            co.done = true;
        }

        static void RunCoroutines(string phase)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done || !co.owner || !co.owner.gameObject.activeInHierarchy) { co.done = co.done || !co.owner; continue; }
                if (Ready(co, phase)) Step(co);
            }
            coroutines.RemoveAll(c => c.done);
            foreach (Coroutine co in coroutines.ToArray()) if (co.owner) co.owner.coroutines.RemoveAll(c => c.done);
        }

        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
        {
            invocations.Add(new Invocation { target = mb, method = method, at = Time.time + time, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour mb, string method)
        {
            foreach (Invocation i in invocations) if (i.target == mb && (method == null || i.method == method)) i.cancelled = true;
            invocations.RemoveAll(i => i.cancelled);
        }

        internal static bool IsInvoking(MonoBehaviour mb, string method)
        {
            foreach (Invocation i in invocations) if (!i.cancelled && i.target == mb && (method == null || i.method == method)) return true;
            return false;
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invocations.ToArray())
            {
                if (i.cancelled || Time.time < i.at - 0.0001f) continue;
                if (!i.target) { i.cancelled = true; continue; }
                if (i.repeat > 0) i.at += i.repeat; else i.cancelled = true;
                MethodInfo m = FindMessage(i.target.GetType(), i.method);
                if (m != null && i.target.gameObject.activeInHierarchy) RunMessage(i.target, m, null);
            }
            invocations.RemoveAll(i => i.cancelled);
        }

        static List<MonoBehaviour> LiveBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject r in roots.ToArray()) CollectBehaviours(r.transform, list, true);
            list.RemoveAll(mb => !mb || !mb.awakened || !mb.enabled);
            return list;
        }

        static void Broadcast(string message, List<MonoBehaviour> list)
        {
            foreach (MonoBehaviour mb in list) if (mb && mb.enabled && mb.gameObject.activeInHierarchy && mb.started) Call(mb, message);
        }

        // One frame of the player loop.
        public static void Tick()
        {
            if (pendingScene != null) LoadNow(pendingScene);
            Time.Advance();
            foreach (MonoBehaviour mb in LiveBehaviours())
            {
                if (mb.started || !mb || !mb.enabled || !mb.gameObject.activeInHierarchy) continue;
                mb.started = true;
                Call(mb, "Start");
            }
            List<MonoBehaviour> live = LiveBehaviours();
            // FixedUpdate runs exactly once per Tick here, whereas Unity runs zero or more fixed
            // steps in a frame, according to its fixed timestep and the time that has passed.
            Broadcast("FixedUpdate", live);
            Physics.Simulate();
            RunCoroutines("fixed");
            Broadcast("Update", live);
            RunInvokes();
            RunCoroutines("update");
            AsyncOperation.Advance();
            Broadcast("LateUpdate", live);
            RunCoroutines("end");
            foreach (Timed t in timed.ToArray())
            {
                if (Time.time < t.at - 0.0001f) continue;
                timed.Remove(t);
                try { t.action(); } catch (Exception e) { Report(e); }
            }
            while (toDestroy.Count > 0)
            {
                Object o = toDestroy[0];
                toDestroy.RemoveAt(0);
                DestroyNow(o);
            }
            Input.EndFrame();
        }

        public static void RunSeconds(float seconds)
        {
            int frames = Mathf.CeilToInt(seconds / FrameTime - 0.001f);
            for (int i = 0; i < frames && !QuitRequested; i++) Tick();
        }

        public static void Quit()
        {
            PlayerPrefs.Save();
            QuitRequested = true;
        }
    }
}
