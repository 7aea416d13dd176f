// The stand-in player loop: what the Unity engine does around the game's code. The host (start/ or a test)
// sets the folders, then calls Step or Run; the engine messages, coroutines, Invoke and Destroy follow Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        // Folders and settings that the host gives.
        public static string DataFolder = Path.Combine(Path.GetTempPath(), "game-data");
        public static string StreamingAssetsFolder;
        public static string ResourcesFolder;
        public static NetworkReachability InternetReachability = NetworkReachability.NotReachable;
        // Seconds a frame lasts; 0 takes the real clock.
        public static float FrameTime = 1f / 60f;

        /// <summary>Runs on the main thread after each frame; the host's part can hook input or checks here.</summary>
        public static event Action FrameEnded;
        internal static event Action FrameStarting;

        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        static double s_LastClock;
        static float s_FixedAccumulator;

        class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Method;
            public float At;
            public float Repeat;
        }

        /// <summary>Clears the scene and the clock, for a fresh start (tests).</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_Objects.ToArray()) if (go.m_Transform.m_Parent == null) DestroyNow(go);
            s_Objects.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_Destroys.Clear();
            Time.time = Time.deltaTime = Time.unscaledTime = Time.unscaledDeltaTime = Time.fixedTime = 0f;
            Time.frameCount = 0;
            Time.timeScale = 1f;
            s_FixedAccumulator = 0f;
            s_LastClock = s_Clock.Elapsed.TotalSeconds;
            InputHost.Reset();
        }

        /// <summary>Runs one frame of the player loop.</summary>
        public static void Step()
        {
            // A positive FrameTime gives every frame the same delta, unlike Unity, whose frame
            // delta follows the real clock.
            float dt = FrameTime;
            if (dt <= 0f)
            {
                double now = s_Clock.Elapsed.TotalSeconds;
                dt = (float)(now - s_LastClock);
                s_LastClock = now;
            }
            Time.unscaledDeltaTime = dt;
            Time.unscaledTime += dt;
            float scaled = Math.Min(dt, Time.maximumDeltaTime) * Time.timeScale;
            Time.deltaTime = scaled;
            Time.time += scaled;
            FrameStarting?.Invoke();

            RunStarts();
            s_FixedAccumulator += scaled;
            float fixedStart = Time.fixedTime;
            while (Time.fixedDeltaTime > 0f && s_FixedAccumulator >= Time.fixedDeltaTime)
            {
                s_FixedAccumulator -= Time.fixedDeltaTime;
                Time.fixedTime += Time.fixedDeltaTime;
                Time.inFixedTimeStep = true;
                float keep = Time.deltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                SendToAll("FixedUpdate", null);
                Time.deltaTime = keep;
                Time.inFixedTimeStep = false;
                ResumeCoroutines(c => c.Waiting is WaitForFixedUpdate);
            }
            SendToAll("Update", null);
            RunInvokes();
            ResumeCoroutines(c => !(c.Waiting is WaitForEndOfFrame) && !(c.Waiting is WaitForFixedUpdate));
            RunStarts();
            SendToAll("LateUpdate", null);
            // OnGUI runs once a frame here with no GUI event, unlike Unity, which calls it several
            // times a frame, once per event such as layout and repaint.
            SendToAll("OnGUI", null);
            ResumeCoroutines(c => c.Waiting is WaitForEndOfFrame);
            RunDestroys();
            Time.frameCount++;
            FrameEnded?.Invoke();
        }

        /// <summary>Runs the given number of frames.</summary>
        public static void Run(int frames)
        {
            for (int i = 0; i < frames && !Application.isQuitting; i++) Step();
        }

        /// <summary>Runs frames until the given seconds of game time have passed.</summary>
        public static void RunFor(float seconds)
        {
            float end = Time.time + seconds;
            while (Time.time < end && !Application.isQuitting) Step();
        }

        // ---- objects ----

        internal static void Register(GameObject go) { if (!go.m_IsAsset) s_Objects.Add(go); }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            foreach (GameObject go in s_Objects.ToArray())
                if (!go.m_Destroyed) yield return go;
        }

        internal static int RootIndex(Transform t)
        {
            int i = 0;
            foreach (GameObject go in s_Objects)
            {
                if (go.m_Transform == t) return i;
                if (go.m_Transform.m_Parent == null) i++;
            }
            return 0;
        }

        internal static IEnumerable<Object> LiveObjectsOfType(Type type)
        {
            foreach (GameObject go in SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) yield return go;
                foreach (Component c in go.m_Components.ToArray())
                    if (!c.m_Destroyed && type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) yield return c;
            }
        }

        static bool InScene(Component c) => c.m_GameObject != null && !c.m_GameObject.m_IsAsset && !c.m_Destroyed;

        internal static void ComponentAdded(Component c)
        {
            if (!(c is MonoBehaviour mb) || !InScene(c) || !c.m_GameObject.activeInHierarchy) return;
            Awaken(mb);
        }

        static void Awaken(MonoBehaviour mb)
        {
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Send(mb, "Awake", null);
            }
            if (mb.enabled && !mb.m_EnableCalled && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy)
            {
                mb.m_EnableCalled = true;
                Send(mb, "OnEnable", null);
            }
        }

        internal static void ActivationChanged(GameObject go, bool active)
        {
            if (go.m_IsAsset) return;
            List<GameObject> all = new List<GameObject>();
            Collect(go, all);
            foreach (GameObject g in all)
            {
                if (g.activeInHierarchy != active) continue;
                foreach (Component c in g.m_Components.ToArray())
                {
                    if (!(c is MonoBehaviour mb) || c.m_Destroyed) continue;
                    if (active) Awaken(mb);
                    else
                    {
                        if (mb.m_EnableCalled)
                        {
                            mb.m_EnableCalled = false;
                            Send(mb, "OnDisable", null);
                        }
                        StopCoroutines(mb, x => true);
                    }
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!(b is MonoBehaviour mb) || !InScene(b) || !mb.m_Awoken || !b.m_GameObject.activeInHierarchy) return;
            if (b.enabled && !mb.m_EnableCalled)
            {
                mb.m_EnableCalled = true;
                Send(mb, "OnEnable", null);
            }
            else if (!b.enabled && mb.m_EnableCalled)
            {
                mb.m_EnableCalled = false;
                Send(mb, "OnDisable", null);
            }
        }

        static void Collect(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform t in go.m_Transform.m_Children.ToArray()) Collect(t.m_GameObject, into);
        }

        static void RunStarts()
        {
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (mb.m_Started || !mb.m_Awoken || !mb.enabled || mb.m_Destroyed || !mb.m_GameObject.activeInHierarchy) continue;
                mb.m_Started = true;
                object r = CallMethod(mb, "Start", null, out bool found);
                if (r is IEnumerator e) StartCoroutine(mb, e, null);
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (go.m_Destroyed) continue;
                foreach (Component c in go.m_Components.ToArray())
                    if (c is MonoBehaviour mb) yield return mb;
            }
        }

        /// <summary>Sends a message to every active and enabled behaviour in the scene.</summary>
        public static void SendToAll(string message, object arg)
        {
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (mb.m_Destroyed || !mb.enabled || !mb.m_Awoken || !mb.m_GameObject.activeInHierarchy) continue;
                if (message != "OnApplicationQuit" && message != "OnApplicationFocus" && message != "OnApplicationPause" && !mb.m_Started) continue;
                Send(mb, message, arg);
            }
        }

        // ---- messages ----

        // The most-derived declaration of the name, any access level, as Unity finds it.
        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (s_Methods.TryGetValue((type, name), out MethodInfo found)) return found;
            MethodInfo m = null;
            for (Type t = type; t != null && t != typeof(Component) && m == null; t = t.BaseType)
            {
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && !mi.IsGenericMethodDefinition && mi.GetParameters().Length <= 1) { m = mi; break; }
            }
            s_Methods[(type, name)] = m;
            return m;
        }

        internal static object CallMethod(Object target, string name, object arg, out bool found)
        {
            MethodInfo m = FindMethod(target.GetType(), name);
            found = m != null;
            if (m == null) return null;
            ParameterInfo[] ps = m.GetParameters();
            try
            {
                return m.Invoke(target, ps.Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        static void Send(MonoBehaviour mb, string name, object arg) => CallMethod(mb, name, arg, out bool found);

        internal static bool SendMessageTo(MonoBehaviour mb, string name, object arg)
        {
            CallMethod(mb, name, arg, out bool found);
            return found;
        }

        /// <summary>Sends an engine message (a collision, a trigger, an animation event) to one object's behaviours.</summary>
        public static void SendMessage(GameObject go, string message, object arg)
        {
            // Disabled behaviours are skipped here, unlike Unity, which still sends collision and
            // trigger messages to disabled scripts.
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb && !c.m_Destroyed && mb.enabled && go.activeInHierarchy) Send(mb, message, arg);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Coroutine c = new Coroutine { Owner = owner, Root = routine, MethodName = methodName };
            c.Stack.Push(routine);
            s_Coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
                if (c.Owner == (object)owner && !c.Done && which(c)) Finish(c);
        }

        static void Finish(Coroutine c)
        {
            c.Done = true;
            s_Coroutines.Remove(c);
        }

        static bool Ready(Coroutine c)
        {
            object w = c.Waiting;
            switch (w)
            {
                case null: return true;
                case WaitForSeconds _: return Time.time >= c.ResumeAt;
                case Coroutine other: return other.Done;
                case CustomYieldInstruction cy: return !cy.keepWaiting;
                case AsyncOperation op: return op.isDone;
                default: return true;
            }
        }

        static void ResumeCoroutines(Predicate<Coroutine> phase)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.Done) continue;
                if (c.Owner.m_Destroyed || c.Owner.m_GameObject == null || c.Owner.m_GameObject.m_Destroyed) { Finish(c); continue; }
                if (!phase(c) || !Ready(c)) continue;
                Advance(c);
            }
        }

        static void Advance(Coroutine c)
        {
            while (!c.Done)
            {
                IEnumerator top = c.Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(c);
                    return;
                }
                if (!more)
                {
                    c.Stack.Pop();
                    if (c.Stack.Count == 0) { Finish(c); return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction))
                {
                    c.Stack.Push(nested);
                    continue;
                }
                c.Waiting = y;
                if (y is WaitForSeconds ws) c.ResumeAt = Time.time + ws.m_Seconds;
                return;
            }
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            s_Invokes.Add(new InvokeEntry { Owner = owner, Method = method, At = Time.time + Math.Max(0f, time), Repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            s_Invokes.RemoveAll(e => e.Owner == (object)owner && (method == null || e.Method == method));

        internal static bool IsInvoking(MonoBehaviour owner, string method) =>
            s_Invokes.Exists(e => e.Owner == (object)owner && (method == null || e.Method == method));

        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e) || Time.time < e.At) continue;
                if (e.Owner.m_Destroyed) { s_Invokes.Remove(e); continue; }
                if (e.Repeat > 0f) e.At += e.Repeat; else s_Invokes.Remove(e);
                if (e.Owner.m_GameObject.activeInHierarchy || e.Repeat <= 0f)
                {
                    CallMethod(e.Owner, e.Method, null, out bool found);
                    if (!found) Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Method + " couldn't be called.");
                }
            }
        }

        // ---- Destroy ----

        internal static void ScheduleDestroy(Object obj, float t)
        {
            s_Destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, t)));
        }

        static void RunDestroys()
        {
            foreach (KeyValuePair<Object, float> d in s_Destroys.ToArray())
            {
                if (d.Value > Time.time) continue;
                s_Destroys.Remove(d);
                DestroyNow(d.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.m_Destroyed) return;
            if (obj is GameObject go) DestroyGameObject(go);
            else if (obj is Transform tr) Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead: " + tr.name);
            else if (obj is Component c) DestroyComponent(c);
            else obj.m_Destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb && InScene(c))
            {
                if (mb.m_EnableCalled)
                {
                    mb.m_EnableCalled = false;
                    Send(mb, "OnDisable", null);
                }
                if (mb.m_Awoken) Send(mb, "OnDestroy", null);
                StopCoroutines(mb, x => true);
                CancelInvoke(mb, null);
            }
            c.m_Destroyed = true;
            c.m_GameObject?.m_Components.Remove(c);
        }

        static void DestroyGameObject(GameObject go)
        {
            List<GameObject> all = new List<GameObject>();
            Collect(go, all);
            Transform parent = go.m_Transform.m_Parent;
            foreach (GameObject g in all)
                foreach (Component c in g.m_Components.ToArray())
                    if (c is MonoBehaviour mb && mb.m_EnableCalled && !mb.m_Destroyed)
                    {
                        mb.m_EnableCalled = false;
                        Send(mb, "OnDisable", null);
                    }
            foreach (GameObject g in all)
                foreach (Component c in g.m_Components.ToArray())
                    if (c is MonoBehaviour mb && !mb.m_Destroyed)
                    {
                        if (mb.m_Awoken && !g.m_IsAsset) Send(mb, "OnDestroy", null);
                        StopCoroutines(mb, x => true);
                        CancelInvoke(mb, null);
                    }
            foreach (GameObject g in all)
            {
                foreach (Component c in g.m_Components) c.m_Destroyed = true;
                g.m_Destroyed = true;
                s_Objects.Remove(g);
            }
            parent?.m_Children.Remove(go.m_Transform);
            go.m_Transform.m_Parent = null;
        }
    }
}
