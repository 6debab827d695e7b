// Stand-in for the Unity engine: the player loop on a virtual clock. Time moves only when frames
// run, so a test or the player can run an hour of game time in moments.
//
// One frame, in order:
//   1. the clock advances (Time.time, deltaTime, realtimeSinceStartup)
//   2. Start, for scripts that have not started yet, in the order they were added
//   3. FixedUpdate, in steps of Time.fixedDeltaTime
//   4. Update
//   5. Invoke / InvokeRepeating calls that are due, then coroutines that are due
//   6. the onUpdate hooks (tweens, the UI)
//   7. Animations advance and fire their events
//   8. LateUpdate, then OnGUI
//   9. end of frame: keys are released, destroyed objects go, and a requested scene is loaded
// Messages are found by name on each script's class chain, private ones too. An exception in a
// script is logged and kept in Errors, and the frame goes on, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class EngineLoop
    {
        /// <summary>The frame length used by Run.</summary>
        public static float FrameStep = 1f / 30f;

        /// <summary>Called once a frame after scripts, invokes and coroutines (tweens, the UI).</summary>
        public static event Action onUpdate;

        /// <summary>Called by Reset, so the other stand-ins can drop their state.</summary>
        public static event Action onReset;

        /// <summary>Builds the named scene into the empty world; set by the player or a test.</summary>
        public static Action<string> sceneBuilder;

        /// <summary>The scene loaded last.</summary>
        public static string CurrentScene { get; private set; }

        /// <summary>Exceptions thrown by scripts, in order; they are logged and the frame goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        private class PendingInvoke
        {
            public MonoBehaviour owner;
            public MethodInfo method;
            public double time;
            public float rate;
        }

        private static readonly List<GameObject> s_scene = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        private static readonly List<Animation> s_animations = new List<Animation>();
        private static readonly List<PendingInvoke> s_invokes = new List<PendingInvoke>();
        private static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<Object, double>> s_destroy = new List<KeyValuePair<Object, double>>();
        private static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();
        private static string s_pendingScene;
        private static double s_fixedTime;
        private static bool s_inFrame;

        internal static void AddToScene(GameObject go) { s_scene.Add(go); }

        internal static IEnumerable<GameObject> SceneObjects() { return s_scene.ToArray(); }

        /// <summary>
        /// The scene's objects as text, one a line, root objects in the order they were made and
        /// children indented under them: name, world position, the clips playing, a material's
        /// texture offset where one is set. An inactive object shows "(inactive)" without its children.
        /// </summary>
        public static string DumpObjects()
        {
            var sb = new StringBuilder();
            foreach (GameObject go in s_scene)
                if (go.m_transform.m_parent == null) DumpObject(sb, go, 0);
            return sb.ToString();
        }

        private static void DumpObject(StringBuilder sb, GameObject go, int depth)
        {
            sb.Append(' ', depth * 2).Append(go.name).Append(' ').Append(go.m_transform.position);
            if (!go.activeSelf)
            {
                sb.Append(" (inactive)\n");
                return;
            }
            foreach (Component c in go.m_components)
            {
                if (c is Animation a)
                    foreach (AnimationState s in a.m_states.Values)
                        if (s.m_playing) sb.Append(" playing:").Append(s.name);
                if (c is Renderer r && r.m_material != null)
                    foreach (Vector2 offset in r.m_material.m_offsets.Values)
                        sb.Append(" offset=").Append(string.Format("({0:F2}, {1:F2})", offset.x, offset.y));
            }
            sb.Append('\n');
            foreach (Transform child in go.m_transform.m_children) DumpObject(sb, child.m_gameObject, depth + 1);
        }

        internal static void Register(Component c)
        {
            if (c is MonoBehaviour mb) s_behaviours.Add(mb);
            else if (c is Animation a) s_animations.Add(a);
        }

        /// <summary>Runs Awake on those scripts whose object is active and that have not woken yet.</summary>
        internal static void AwakeAll(List<MonoBehaviour> list)
        {
            foreach (MonoBehaviour mb in list)
            {
                if (mb.m_awoken || mb.m_destroyed || !mb.m_gameObject.activeInHierarchy) continue;
                mb.m_awoken = true;
                SendMessage(mb, "Awake");
            }
        }

        internal static List<MonoBehaviour> BehavioursIn(GameObject go)
        {
            var list = new List<MonoBehaviour>();
            foreach (MonoBehaviour mb in s_behaviours)
                if (IsUnder(mb.m_gameObject, go)) list.Add(mb);
            return list;
        }

        private static bool IsUnder(GameObject go, GameObject root)
        {
            for (Transform t = go.m_transform; t != null; t = t.m_parent)
                if (t.m_gameObject == (object)root) return true;
            return false;
        }

        internal static void StopCoroutinesIn(GameObject go)
        {
            foreach (Coroutine co in s_coroutines)
                if (IsUnder(co.m_owner.m_gameObject, go)) co.m_done = true;
        }

        // ---- finding methods by name ----

        /// <summary>
        /// The method of that name declared nearest the script's own class, with argCount
        /// parameters; when wantRoutine is set it must return IEnumerator.
        /// </summary>
        internal static MethodInfo FindMethod(Type type, string name, int argCount, bool wantRoutine)
        {
            string key = type.FullName + ":" + name + ":" + argCount + ":" + wantRoutine;
            if (s_methods.TryGetValue(key, out MethodInfo found)) return found;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argCount
                    && (!wantRoutine || m.ReturnType == typeof(IEnumerator)));
            s_methods[key] = found;
            return found;
        }

        internal static object ConvertArg(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value) || !(value is IConvertible)) return value;
            return Convert.ChangeType(value, type);
        }

        private static object Call(MonoBehaviour target, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Report(e);
            }
            return null;
        }

        /// <summary>Logs an exception thrown by game code and keeps it in Errors (for the other stand-ins too).</summary>
        public static void Report(Exception e)
        {
            Errors.Add(e);
            Debug.LogException(e);
        }

        /// <summary>Calls a message such as Start or Update if the script declares it.</summary>
        private static void SendMessage(MonoBehaviour mb, string message)
        {
            MethodInfo m = FindMethod(mb.GetType(), message, 0, false);
            if (m == null) return;
            object result = Call(mb, m, null);
            if (result is IEnumerator routine) StartRoutine(mb, routine);
        }

        /// <summary>Calls a method on every script of the object that declares it (SendMessage).</summary>
        internal static bool SendToObject(GameObject go, string methodName)
        {
            bool received = false;
            foreach (Component c in go.m_components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.m_destroyed) continue;
                MethodInfo m = FindMethod(mb.GetType(), methodName, 0, false);
                if (m == null) continue;
                received = true;
                Call(mb, m, null);
            }
            return received;
        }

        /// <summary>A tap on the object's collider: its scripts get OnMouseDown.</summary>
        public static void SendMouseDown(GameObject go) { SendToObject(go, "OnMouseDown"); }

        // ---- invokes and coroutines ----

        internal static void AddInvoke(MonoBehaviour owner, MethodInfo method, float delay, float rate)
        {
            s_invokes.Add(new PendingInvoke { owner = owner, method = method, time = Time.s_time + delay, rate = rate });
        }

        internal static void CancelInvokes(MonoBehaviour owner, string name)
        {
            s_invokes.RemoveAll(i => i.owner == (object)owner && (name == null || i.method.Name == name));
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine(owner, routine);
            StepRoutine(co);
            if (!co.m_done) s_coroutines.Add(co);
            return co;
        }

        private static void StepRoutine(Coroutine co)
        {
            co.m_waitingFor = null;
            co.m_resumeAt = Time.s_time;
            co.m_stepFrame = Time.frameCount;
            bool more;
            try
            {
                more = co.m_routine.MoveNext();
            }
            catch (Exception e)
            {
                Report(e);
                more = false;
            }
            if (!more) { co.m_done = true; return; }
            object current = co.m_routine.Current;
            if (current is WaitForSeconds wait) co.m_resumeAt = Time.s_time + wait.m_seconds;
            else if (current is Coroutine other) co.m_waitingFor = other;
            else if (current is IEnumerator nested) co.m_waitingFor = StartRoutine(co.m_owner, nested);
        }

        private static void RunInvokes()
        {
            for (int guard = 0; guard < 100000; guard++)
            {
                PendingInvoke next = null;
                foreach (PendingInvoke i in s_invokes)
                    if (i.time <= Time.s_time + 1e-9 && (next == null || i.time < next.time)) next = i;
                if (next == null) return;
                if (next.owner.m_destroyed) { s_invokes.Remove(next); continue; }
                if (next.rate > 0) next.time += next.rate;
                else s_invokes.Remove(next);
                Call(next.owner, next.method, null);
            }
        }

        private static void RunCoroutines()
        {
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (co.m_owner.m_destroyed) co.m_done = true;
                if (co.m_done || co.m_stepFrame == Time.frameCount) continue;
                if (co.m_waitingFor != null ? co.m_waitingFor.m_done : co.m_resumeAt <= Time.s_time + 1e-9)
                    StepRoutine(co);
            }
            s_coroutines.RemoveAll(c => c.m_done);
        }

        // ---- destroying and scenes ----

        internal static void Destroy(Object obj, float delay)
        {
            if (obj == null) return;
            s_destroy.Add(new KeyValuePair<Object, double>(obj, Time.s_time + delay));
        }

        private static void DestroyNow(Object obj)
        {
            if (obj.m_destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.m_transform.m_children.ToArray()) DestroyNow(child.m_gameObject);
                foreach (Component c in go.m_components.ToArray()) DestroyComponent(c);
                go.m_transform.SetParent(null, false);
                go.m_destroyed = true;
                s_scene.Remove(go);
            }
            else if (obj is Transform t) DestroyNow(t.m_gameObject);
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.m_gameObject.Detach(c);
            }
            else obj.m_destroyed = true;
        }

        private static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                if (mb.m_awoken) SendMessage(mb, "OnDestroy");
                s_behaviours.Remove(mb);
                CancelInvokes(mb, null);
                foreach (Coroutine co in s_coroutines) if (co.m_owner == (object)mb) co.m_done = true;
            }
            if (c is Animation a) s_animations.Remove(a);
            c.m_destroyed = true;
        }

        internal static void RequestScene(string name) { s_pendingScene = name; }

        private static void EndOfFrame()
        {
            Input.EndFrame();
            foreach (var pair in s_destroy.ToArray())
            {
                if (pair.Value > Time.s_time + 1e-9) continue;
                s_destroy.Remove(pair);
                DestroyNow(pair.Key);
            }
            if (s_pendingScene != null) LoadPendingScene();
        }

        private static void LoadPendingScene()
        {
            string name = s_pendingScene;
            s_pendingScene = null;
            foreach (GameObject go in s_scene.ToArray())
                if (go.m_transform.m_parent == null) DestroyNow(go);
            s_destroy.Clear();
            CurrentScene = name;
            if (sceneBuilder == null) Debug.LogError("Scene '" + name + "' couldn't be loaded: nothing builds scenes.");
            else sceneBuilder(name);
        }

        /// <summary>Loads a scene at once, outside a frame (the player's start and its scene command).</summary>
        public static void LoadScene(string name)
        {
            s_pendingScene = name;
            LoadPendingScene();
        }

        // ---- frames ----

        /// <summary>Runs one frame of dt seconds.</summary>
        public static void Frame(float dt)
        {
            if (s_inFrame) throw new InvalidOperationException("A frame is already running.");
            s_inFrame = true;
            try
            {
                Time.Advance(dt);
                Input.BeginFrame();
                RunStarts();
                RunFixedUpdates();
                Time.deltaTime = dt;
                ForEachRunning("Update");
                RunInvokes();
                RunCoroutines();
                onUpdate?.Invoke();
                foreach (Animation a in s_animations.ToArray())
                    if (a.isActiveAndEnabled) a.Tick(dt);
                ForEachRunning("LateUpdate");
                GUI.BeginPass();
                ForEachRunning("OnGUI");
                GUI.EndPass();
                EndOfFrame();
            }
            finally
            {
                s_inFrame = false;
            }
        }

        /// <summary>Runs frames until seconds of game time have passed.</summary>
        public static void Run(float seconds) { Run(seconds, FrameStep); }

        public static void Run(float seconds, float step)
        {
            double end = Time.s_time + seconds;
            while (Time.s_time < end - 1e-6)
                Frame((float)Math.Min(step, end - Time.s_time));
        }

        private static void RunStarts()
        {
            for (int pass = 0; pass < 100; pass++)
            {
                MonoBehaviour[] waiting = s_behaviours.Where(mb => mb.m_awoken && !mb.m_started && mb.isActiveAndEnabled).ToArray();
                if (waiting.Length == 0) return;
                foreach (MonoBehaviour mb in waiting)
                {
                    if (mb.m_started || mb.m_destroyed) continue;
                    mb.m_started = true;
                    SendMessage(mb, "Start");
                }
            }
        }

        private static void RunFixedUpdates()
        {
            while (s_fixedTime + Time.fixedDeltaTime <= Time.s_time + 1e-9)
            {
                s_fixedTime += Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                ForEachRunning("FixedUpdate");
            }
        }

        private static void ForEachRunning(string message)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
                if (mb.m_started && mb.isActiveAndEnabled) SendMessage(mb, message);
        }

        /// <summary>Empties the world: every object, invoke, coroutine and key, and the clock.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_scene.ToArray()) go.m_destroyed = true;
            foreach (MonoBehaviour mb in s_behaviours) mb.m_destroyed = true;
            s_scene.Clear();
            s_behaviours.Clear();
            s_animations.Clear();
            s_invokes.Clear();
            s_coroutines.Clear();
            s_destroy.Clear();
            Errors.Clear();
            s_pendingScene = null;
            CurrentScene = null;
            s_fixedTime = 0;
            Time.Reset();
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Input.Reset();
            GUI.Reset();
            onReset?.Invoke();
        }
    }
}
