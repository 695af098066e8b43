// Stand-in for the Unity player's frame loop (not a Unity API): it holds the running scene and sends the
// engine's messages. Host and tests drive it; other stand-ins hook into it through the partial methods.
//
// A frame (Step):
//   DevicesFrame, NetworkFrame (the hooks) -> Start (behaviours not yet started) -> FixedUpdate ->
//   Update -> Invoke/InvokeRepeating timers -> coroutines (null, WaitForSeconds, Coroutine, AsyncOperation) ->
//   Start (behaviours made since: Unity starts them before the frame ends) -> LateUpdate -> OnGUI ->
//   coroutines waiting for WaitForEndOfFrame -> Destroy (OnDisable, OnDestroy) -> pending level load
//   (OnLevelWasLoaded) -> the clock advances (Time.time += Time.deltaTime).
// Awake (and OnEnable) is sent when a behaviour is added to an active scene object, or when its object
// becomes active; OnEnable/OnDisable follow Behaviour.enabled and GameObject.SetActive.
// Messages are found by name among the private and public instance methods of the class and its bases
// (the most-derived declaration wins); an exception thrown by one is logged and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static partial class EngineLoop
    {
        private sealed class CoroutineRun
        {
            internal MonoBehaviour m_owner;
            internal string m_name;
            internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
            internal object m_wait;
            internal float m_resumeAt;
            internal int m_yieldFrame;
            internal Coroutine m_handle;
        }

        private sealed class InvokeEntry
        {
            internal MonoBehaviour m_owner;
            internal string m_name;
            internal float m_due;
            internal float m_repeat;
        }

        private sealed class LevelRequest
        {
            internal string m_name;
            internal bool m_additive;
            internal AsyncOperation m_op;
        }

        private sealed class DestroyEntry
        {
            internal Object m_target;
            internal float m_due;
        }

        private static readonly List<GameObject> s_scene = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        private static readonly List<CoroutineRun> s_coroutines = new List<CoroutineRun>();
        private static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
        private static readonly List<DestroyEntry> s_destroys = new List<DestroyEntry>();
        private static readonly List<LevelRequest> s_levels = new List<LevelRequest>();
        private static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();

        // Timers compare with this slack, so that float rounding of the summed frame times does not cost a frame.
        private const float TimeSlack = Time.FrameSeconds * 0.01f;

        internal static bool QuitRequested;
        private static bool s_inStep;

        internal static bool LevelLoadPending
        {
            get { return s_levels.Count > 0; }
        }

        static partial void ResetNetwork();
        static partial void NetworkFrame();
        static partial void ResetDevices();
        static partial void DevicesFrame();

        // Empty scene, clock at 0; the previous scene's objects are destroyed as when play ends (OnDisable, OnDestroy).
        public static void Reset()
        {
            // Roots are destroyed first, with OnDisable and OnDestroy sent. The next loop then
            // flags every object still listed, and its components, as destroyed without sending
            // any message.
            foreach (GameObject go in s_scene.ToArray())
            {
                if (Object.IsAlive(go) && go.transform.m_parent == null)
                {
                    DestroyNow(go);
                }
            }
            foreach (GameObject go in s_scene)
            {
                go.m_destroyed = true;
                foreach (Component c in go.m_components)
                {
                    c.m_destroyed = true;
                }
            }
            s_scene.Clear();
            s_behaviours.Clear();
            s_coroutines.Clear();
            s_invokes.Clear();
            s_destroys.Clear();
            s_levels.Clear();
            QuitRequested = false;
            Time.Reset();
            Application.Reset();
            Resources.Reset();
            ResetNetwork();
            ResetDevices();
        }

        // One frame.
        public static void Step()
        {
            s_inStep = true;
            DevicesFrame();
            NetworkFrame();
            RunStarts();
            // FixedUpdate runs at most once per frame here, and only while Time.timeScale is above
            // 0. Unity instead calls it once per fixed timestep, which can be zero, one or several
            // times in a single frame.
            if (Time.timeScale > 0f)
            {
                Broadcast("FixedUpdate");
            }
            Broadcast("Update");
            RunInvokes();
            RunCoroutines(false);
            RunStarts();
            Broadcast("LateUpdate");
            Broadcast("OnGUI");
            RunCoroutines(true);
            RunDestroys();
            RunLevelLoads();
            s_inStep = false;
            Time.Advance();
        }

        // Runs that many frames, or fewer if Application.Quit is called (OnApplicationQuit is then sent).
        // Returns the number of frames run.
        public static int Run(int frames)
        {
            int n = 0;
            while (n < frames && !QuitRequested)
            {
                Step();
                n++;
            }
            // OnApplicationQuit is sent only when Run stops on an Application.Quit request. A Run
            // that ends because it has used up its frame count does not count as a quit and sends
            // nothing.
            if (QuitRequested)
            {
                foreach (MonoBehaviour mb in Snapshot())
                {
                    if (mb.m_awoken && Object.IsAlive(mb))
                    {
                        CallMessage(mb, "OnApplicationQuit", null);
                    }
                }
            }
            return n;
        }

        // ---- scene bookkeeping ----

        internal static IEnumerable<GameObject> SceneObjects()
        {
            return s_scene.ToArray();
        }

        internal static void AddToScene(GameObject go)
        {
            go.m_inScene = true;
            s_scene.Add(go);
        }

        // A component was added with AddComponent: a scene MonoBehaviour gets Awake/OnEnable now if its object is active.
        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || !c.m_gameObject.m_inScene)
            {
                return;
            }
            s_behaviours.Add(mb);
            RefreshBehaviour(mb);
        }

        // Registers the behaviours of an object tree that just entered the scene (an Instantiate copy) and wakes them.
        internal static void TreeEntered(GameObject root)
        {
            List<GameObject> all = new List<GameObject>();
            Collect(root, all);
            foreach (GameObject go in all)
            {
                AddToScene(go);
                foreach (Component c in go.m_components)
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null)
                    {
                        s_behaviours.Add(mb);
                    }
                }
            }
            RefreshTree(root);
        }

        // Sends Awake/OnEnable/OnDisable through an object tree whose active state changed.
        internal static void RefreshTree(GameObject go)
        {
            if (!go.m_inScene || go.m_destroyed)
            {
                return;
            }
            foreach (Component c in go.m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                {
                    RefreshBehaviour(mb);
                }
            }
            foreach (Transform child in go.transform.m_children.ToArray())
            {
                RefreshTree(child.gameObject);
            }
        }

        internal static void RefreshBehaviour(MonoBehaviour mb)
        {
            GameObject go = mb.m_gameObject;
            if (mb.m_destroyed || go == null || !go.m_inScene)
            {
                return;
            }
            bool active = go.activeInHierarchy;
            if (active && !mb.m_awoken)
            {
                mb.m_awoken = true;
                CallMessage(mb, "Awake", null);
                if (mb.m_destroyed)
                {
                    return;
                }
                active = go.activeInHierarchy;
            }
            bool live = active && mb.m_enabled;
            if (live && !mb.m_live)
            {
                mb.m_live = true;
                CallMessage(mb, "OnEnable", null);
            }
            else if (!live && mb.m_live)
            {
                mb.m_live = false;
                CallMessage(mb, "OnDisable", null);
            }
            if (!active)
            {
                StopCoroutines(mb, null);
            }
        }

        private static void Collect(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform child in go.transform.m_children)
            {
                Collect(child.gameObject, into);
            }
        }

        private static MonoBehaviour[] Snapshot()
        {
            return s_behaviours.ToArray();
        }

        // ---- messages ----

        // The instance method of that name (private or public, most-derived first) taking argCount parameters
        // (argCount < 0: any); null if there is none.
        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            string key = type.AssemblyQualifiedName + "|" + name + "|" + argCount;
            MethodInfo found;
            if (s_methods.TryGetValue(key, out found))
            {
                return found;
            }
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && !m.IsGenericMethodDefinition && (argCount < 0 || m.GetParameters().Length == argCount))
                    {
                        found = m;
                        break;
                    }
                }
            }
            s_methods[key] = found;
            return found;
        }

        // Calls a message on a behaviour if its class has it (with args, else without parameters).
        // A returned IEnumerator runs as a coroutine. Returns whether a method was found.
        internal static bool CallMessage(MonoBehaviour target, string name, object[] args)
        {
            int argc = args == null ? 0 : args.Length;
            MethodInfo m = FindMethod(target.GetType(), name, argc);
            // If no method takes the given number of arguments, a parameterless method of the same
            // name is called instead. For example, OnLevelWasLoaded() without an index still
            // receives the message.
            if (m == null && argc > 0)
            {
                m = FindMethod(target.GetType(), name, 0);
            }
            if (m == null)
            {
                return false;
            }
            object result;
            try
            {
                result = m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return true;
            }
            IEnumerator routine = result as IEnumerator;
            if (routine != null && Object.IsAlive(target))
            {
                StartCoroutine(target, routine, null);
            }
            return true;
        }

        // Sends a message to every behaviour (enabled or not) of an active scene object, as GameObject.SendMessage
        // and Unity's physics events do. Returns whether any behaviour had the method.
        internal static bool SendMessageTo(GameObject go, string name, object[] args)
        {
            bool received = false;
            if (!go.m_inScene || !go.activeInHierarchy)
            {
                return false;
            }
            foreach (Component c in go.m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb.m_awoken && !mb.m_destroyed)
                {
                    received |= CallMessage(mb, name, args);
                }
            }
            return received;
        }

        private static void RunStarts()
        {
            bool again = true;
            while (again)
            {
                again = false;
                foreach (MonoBehaviour mb in Snapshot())
                {
                    if (mb.m_live && !mb.m_started && !mb.m_destroyed)
                    {
                        mb.m_started = true;
                        again = true;
                        CallMessage(mb, "Start", null);
                    }
                }
            }
        }

        private static void Broadcast(string name)
        {
            foreach (MonoBehaviour mb in Snapshot())
            {
                if (mb.m_live && mb.m_started && !mb.m_destroyed)
                {
                    CallMessage(mb, name, null);
                }
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (routine == null)
            {
                return null;
            }
            if (owner.m_gameObject == null || !owner.m_gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            CoroutineRun run = new CoroutineRun();
            run.m_owner = owner;
            run.m_name = name;
            run.m_handle = new Coroutine();
            run.m_stack.Push(routine);
            s_coroutines.Add(run);
            Advance(run);
            return run.m_handle;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (CoroutineRun run in s_coroutines.ToArray())
            {
                if (ReferenceEquals(run.m_owner, owner) && (name == null || run.m_name == name))
                {
                    Finish(run);
                }
            }
        }

        private static void Finish(CoroutineRun run)
        {
            run.m_handle.m_done = true;
            run.m_stack.Clear();
            s_coroutines.Remove(run);
        }

        // Steps the routine until it yields something to wait for, or ends.
        private static void Advance(CoroutineRun run)
        {
            while (run.m_stack.Count > 0)
            {
                IEnumerator top = run.m_stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(run);
                    return;
                }
                if (run.m_handle.m_done)
                {
                    return;     // stopped from inside its own step
                }
                if (!moved)
                {
                    run.m_stack.Pop();
                    continue;
                }
                object y = top.Current;
                IEnumerator nested = y as IEnumerator;
                if (nested != null)
                {
                    run.m_stack.Push(nested);
                    continue;
                }
                run.m_wait = y;
                // A yield made between frames (outside Step) counts as made in the frame before the next one.
                run.m_yieldFrame = s_inStep ? Time.frameCount : Time.frameCount - 1;
                WaitForSeconds wfs = y as WaitForSeconds;
                if (wfs != null)
                {
                    run.m_resumeAt = Time.time + wfs.m_seconds;
                }
                return;
            }
            Finish(run);
        }

        private static bool Ready(CoroutineRun run, bool endOfFrame)
        {
            object y = run.m_wait;
            if (y is WaitForEndOfFrame)
            {
                return endOfFrame;
            }
            if (endOfFrame)
            {
                return false;
            }
            Coroutine c = y as Coroutine;
            if (c != null)
            {
                return c.m_done;
            }
            IYieldWait w = y as IYieldWait;
            if (w != null)
            {
                return !w.KeepWaiting;
            }
            if (run.m_yieldFrame == Time.frameCount)
            {
                return false;   // null and the like resume in a later frame
            }
            if (y is WaitForSeconds)
            {
                return Time.time + TimeSlack >= run.m_resumeAt;
            }
            return true;
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            foreach (CoroutineRun run in s_coroutines.ToArray())
            {
                if (run.m_handle.m_done)
                {
                    continue;
                }
                if (!Object.IsAlive(run.m_owner) || !run.m_owner.m_gameObject.activeInHierarchy)
                {
                    Finish(run);
                    continue;
                }
                if (Ready(run, endOfFrame))
                {
                    Advance(run);
                }
            }
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string name, float time, float repeat)
        {
            InvokeEntry e = new InvokeEntry();
            e.m_owner = owner;
            e.m_name = name;
            e.m_due = Time.time + time;
            e.m_repeat = repeat;
            s_invokes.Add(e);
        }

        internal static void CancelInvokes(MonoBehaviour owner, string name)
        {
            s_invokes.RemoveAll(e => ReferenceEquals(e.m_owner, owner) && (name == null || e.m_name == name));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string name)
        {
            return s_invokes.Exists(e => ReferenceEquals(e.m_owner, owner) && (name == null || e.m_name == name));
        }

        private static void RunInvokes()
        {
            foreach (InvokeEntry e in s_invokes.ToArray())
            {
                if (!s_invokes.Contains(e))
                {
                    continue;
                }
                if (!Object.IsAlive(e.m_owner))
                {
                    s_invokes.Remove(e);
                    continue;
                }
                // Each entry is checked once per call to RunInvokes, and its due time moves on by
                // one period when it fires. So an invoke fires at most once a frame, even when its
                // repeat is shorter than a frame. A repeat under half a frame is raised to half a
                // frame.
                if (Time.time + TimeSlack < e.m_due)
                {
                    continue;
                }
                if (e.m_repeat >= 0f)
                {
                    e.m_due += Math.Max(e.m_repeat, Time.FrameSeconds * 0.5f);
                }
                else
                {
                    s_invokes.Remove(e);
                }
                if (!CallMessage(e.m_owner, e.m_name, null))
                {
                    Debug.LogError("Trying to Invoke method: " + e.m_owner.GetType().Name + "." + e.m_name + " couldn't be called.");
                }
            }
        }

        // ---- Destroy ----

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            DestroyEntry e = new DestroyEntry();
            e.m_target = obj;
            e.m_due = Time.time + delay;
            s_destroys.Add(e);
        }

        private static void RunDestroys()
        {
            bool again = true;
            while (again)
            {
                again = false;
                foreach (DestroyEntry e in s_destroys.ToArray())
                {
                    // Entries due this frame are destroyed, and the pass repeats while any destroy
                    // happened. This way, a Destroy with no delay that OnDisable or OnDestroy
                    // requests is carried out in the same frame.
                    if (Time.time + TimeSlack >= e.m_due)
                    {
                        s_destroys.Remove(e);
                        if (Object.IsAlive(e.m_target))
                        {
                            DestroyNow(e.m_target);
                            again = true;
                        }
                    }
                }
            }
        }

        // Destroys at once: OnDisable (if enabled) then OnDestroy (if awoken) on the behaviours, children included.
        internal static void DestroyNow(Object obj)
        {
            GameObject go = obj as GameObject;
            Component comp = obj as Component;
            if (go != null)
            {
                List<GameObject> all = new List<GameObject>();
                Collect(go, all);
                List<MonoBehaviour> mbs = new List<MonoBehaviour>();
                foreach (GameObject g in all)
                {
                    foreach (Component c in g.m_components)
                    {
                        MonoBehaviour mb = c as MonoBehaviour;
                        if (mb != null && !mb.m_destroyed)
                        {
                            mbs.Add(mb);
                        }
                    }
                }
                foreach (MonoBehaviour mb in mbs)
                {
                    Disable(mb);
                }
                foreach (MonoBehaviour mb in mbs)
                {
                    Kill(mb);
                }
                Transform parent = go.transform.m_parent;
                if (parent != null)
                {
                    parent.m_children.Remove(go.transform);
                    go.transform.m_parent = null;
                }
                foreach (GameObject g in all)
                {
                    foreach (Component c in g.m_components)
                    {
                        c.m_destroyed = true;
                    }
                    g.m_destroyed = true;
                    s_scene.Remove(g);
                }
            }
            else if (comp != null)
            {
                if (comp is Transform)
                {
                    Debug.LogError("Can't destroy Transform component of '" + comp.name + "'.");
                    return;
                }
                MonoBehaviour mb = comp as MonoBehaviour;
                if (mb != null)
                {
                    Disable(mb);
                    Kill(mb);
                }
                comp.m_destroyed = true;
                if (comp.m_gameObject != null)
                {
                    comp.m_gameObject.m_components.Remove(comp);
                }
            }
            else if (obj != null)
            {
                obj.m_destroyed = true;
            }
        }

        private static void Disable(MonoBehaviour mb)
        {
            if (mb.m_live)
            {
                mb.m_live = false;
                CallMessage(mb, "OnDisable", null);
            }
        }

        private static void Kill(MonoBehaviour mb)
        {
            StopCoroutines(mb, null);
            CancelInvokes(mb, null);
            if (mb.m_awoken && !mb.m_destroyed)
            {
                CallMessage(mb, "OnDestroy", null);
            }
            mb.m_destroyed = true;
            s_behaviours.Remove(mb);
        }

        // ---- levels ----

        internal static void RequestLevel(string name, bool additive, AsyncOperation op)
        {
            LevelRequest r = new LevelRequest();
            r.m_name = name;
            r.m_additive = additive;
            r.m_op = op;
            s_levels.Add(r);
        }

        private static void RunLevelLoads()
        {
            while (s_levels.Count > 0)
            {
                LevelRequest r = s_levels[0];
                // Because there are no scenes, a non-additive load only removes the root objects
                // not marked DontDestroyOnLoad, and no new objects appear. The requests are
                // handled in the order they were made, all within this same frame.
                if (!r.m_additive)
                {
                    foreach (GameObject go in s_scene.ToArray())
                    {
                        if (go.transform.m_parent == null && !go.m_dontDestroyOnLoad && Object.IsAlive(go))
                        {
                            DestroyNow(go);
                        }
                    }
                }
                int index = Application.LevelIndex(r.m_name);
                Application.SetLoadedLevel(r.m_name);
                s_levels.RemoveAt(0);
                if (r.m_op != null)
                {
                    r.m_op.isDone = true;
                }
                foreach (MonoBehaviour mb in Snapshot())
                {
                    if (mb.m_awoken && !mb.m_destroyed && mb.m_gameObject.activeInHierarchy)
                    {
                        CallMessage(mb, "OnLevelWasLoaded", new object[] { index });
                    }
                }
            }
        }
    }
}
