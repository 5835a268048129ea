// Stand-in for UnityEngine (headless): the frame loop, coroutines, Invoke, stdin commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine.SceneManagement;
namespace UnityEngine
{
    public static partial class Host
    {
        static partial void TapObject(GameObject go);
        static partial void PhysicsStep();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<AsyncOperation> s_Ops = new List<AsyncOperation>();
        sealed partial class InvokeEntry { public MonoBehaviour mb; public string name; public double time; public float rate; }
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        internal static bool s_Quit;

        internal static void AddOp(AsyncOperation op) => s_Ops.Add(op);
        internal static void Forget(AsyncOperation op) => s_Ops.Remove(op);

        /// <summary>
        /// Frames run only when Step is called, and run back to back. Unity's player loop runs
        /// frames on its own. Step stops early once quitting has begun.
        /// </summary>
        public static void Step(int frames)
        {
            Application.s_MainThread = Environment.CurrentManagedThreadId;
            System.Threading.SynchronizationContext.SetSynchronizationContext(s_Context);
            for (int i = 0; i < frames && !s_Quit; i++) Frame();
        }
        static void Frame()
        {
            Time.Advance();
            Input.BeginFrame();
            foreach (var op in s_Ops.ToArray()) op.Tick();
            RunStarts();
            while (Time.s_FixedTime + Time.fixedDeltaTime <= Time.s_Time + 1e-9)
            {
                Time.s_FixedTime += Time.fixedDeltaTime;
                Time.s_InFixed = true;
                try
                {
                    foreach (var b in s_Behaviours.ToArray()) if (b.m_OnEnabled && b.m_Started) Call(b, "FixedUpdate");
                    PhysicsStep();
                    Resume(c => c.m_Wait is WaitForFixedUpdate);
                }
                finally { Time.s_InFixed = false; }
            }
            foreach (var b in s_Behaviours.ToArray()) if (b.m_OnEnabled && b.m_Started) Call(b, "Update");
            RunInvokes();
            s_Context.Drain();
            Resume(Ready);
            foreach (var b in s_Behaviours.ToArray()) if (b.m_OnEnabled && b.m_Started) Call(b, "LateUpdate");
            Resume(c => c.m_Wait is WaitForEndOfFrame);
            FlushDestroyQueue();
        }
        static void RunStarts()
        {
            foreach (var b in s_Behaviours.ToArray())
                if (b.m_OnEnabled && !b.m_Started && !b.m_Destroyed)
                {
                    b.m_Started = true;
                    if (Call(b, "Start") is IEnumerator e) StartCoroutine(b, e, "Start");
                }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string method)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (Object.IsNull(mb) || !mb.m_GameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{mb?.name}' is inactive!");
                return null;
            }
            var co = new Coroutine { m_Owner = mb, m_Root = routine, m_Method = method };
            co.m_Stack.Push(routine);
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }
        static void Advance(Coroutine co)
        {
            while (!co.m_Done)
            {
                if (co.m_Stack.Count == 0)
                {
                    Finish(co);
                    foreach (var x in s_Coroutines.ToArray()) if (!x.m_Done && x.m_Wait == (object)co) Advance(x);
                    return;
                }
                var e = co.m_Stack.Peek();
                bool moved;
                try { moved = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex, co.m_Owner); Finish(co); return; }
                if (co.m_Done) return;
                if (!moved) { co.m_Stack.Pop(); continue; }
                object y = e.Current;
                if (y is IEnumerator n && !(y is CustomYieldInstruction)) { co.m_Stack.Push(n); continue; }
                co.m_Wait = y; co.m_Frame = Time.frameCount;
                if (y is WaitForSeconds w) co.m_Until = Time.s_Time + w.m_Seconds;
                return;
            }
        }
        static void Finish(Coroutine co) { co.m_Done = true; s_Coroutines.Remove(co); }
        static bool Ready(Coroutine c)
        {
            switch (c.m_Wait)
            {
                case WaitForEndOfFrame _: case WaitForFixedUpdate _: return false;
                case WaitForSeconds _: return Time.s_Time >= c.m_Until - 1e-6;
                case CustomYieldInstruction y: return Time.frameCount > c.m_Frame && !y.keepWaiting;
                case AsyncOperation op: return op.isDone;
                case Coroutine other: return other.m_Done;
                default: return Time.frameCount > c.m_Frame;
            }
        }
        static void Resume(Func<Coroutine, bool> ready)
        {
            foreach (var co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                if (Object.IsNull(co.m_Owner)) { Finish(co); continue; }
                if (ready(co)) Advance(co);
            }
        }
        internal static void StopCoroutines(MonoBehaviour mb, Func<Coroutine, bool> which)
        {
            foreach (var co in s_Coroutines.ToArray()) if (co.m_Owner == (object)mb && which(co)) Finish(co);
        }

        internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate)
        {
            if (rate == 0f) rate = -1f;
            s_Invokes.Add(new InvokeEntry { mb = mb, name = name, time = Time.s_Time + Math.Max(0f, time), rate = rate });
        }
        internal static void CancelInvoke(MonoBehaviour mb, string name) => s_Invokes.RemoveAll(e => e.mb == (object)mb && (name == null || e.name == name));
        internal static bool IsInvoking(MonoBehaviour mb, string name) => s_Invokes.Any(e => e.mb == (object)mb && (name == null || e.name == name));
        static void RunInvokes()
        {
            foreach (var e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e) || e.time > Time.s_Time + 1e-6) continue;
                if (Object.IsNull(e.mb)) { s_Invokes.Remove(e); continue; }
                if (e.rate < 0f) s_Invokes.Remove(e); else e.time += e.rate;
                if (Method(e.mb.GetType(), e.name) == null) Debug.LogError($"Trying to Invoke method: {e.mb.GetType().Name}.{e.name} couldn't be called.");
                else Call(e.mb, e.name);
            }
        }

        /// <summary>
        /// Reads one command per input line and runs one frame after each command, except a wait
        /// command, which runs its own frames. When the input ends and a frame limit is set, the
        /// frames left up to the limit run before quitting. Unity has no such input loop.
        /// </summary>
        public static void Run(TextReader input, int maxFrames)
        {
            Step(0); // the main thread and its SynchronizationContext, before the first scene's Awake
            if (SceneManager.s_Loaded.Count == 0 && SceneManager.s_Defs.Count > 0) SceneManager.LoadNow(0, LoadSceneMode.Single);
            s_Max = maxFrames;
            while (!s_Quit && (maxFrames < 0 || Time.frameCount < maxFrames))
            {
                string line = input?.ReadLine();
                if (line == null) { if (maxFrames >= 0) Step(maxFrames - Time.frameCount); break; }
                bool wait = line.TrimStart().StartsWith("wait", StringComparison.OrdinalIgnoreCase);
                Command(line);
                if (!wait) Step(1);
            }
            s_Max = -1;
            QuitNow();
        }
        static int s_Max = -1;
        public static void Command(string line)
        {
            // The first word is the command, matched without regard to case, and the rest of the
            // line is its argument. Unknown commands, keys and names print a line to the console
            // instead of throwing.
            var parts = (line ?? "").Trim().Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return;
            string arg = parts.Length > 1 ? parts[1].Trim() : "";
            switch (parts[0].ToLowerInvariant())
            {
                case "key":
                    if (Enum.TryParse(arg, true, out KeyCode k)) Input.QueueKey(k); else Console.WriteLine($"unknown key: {arg}");
                    break;
                case "swipe": Input.QueueSwipe(arg.ToLowerInvariant()); break;
                case "tap":
                    // A path (parent/child) picks one of several controls of the same name, as GameObject.Find does.
                    var go = arg.Contains('/') ? Find(arg) : LiveObjects().FirstOrDefault(g => g.name == arg && g.activeInHierarchy) ?? LiveObjects().FirstOrDefault(g => g.name == arg);
                    if (go == null) Console.WriteLine($"no GameObject named {arg}"); else TapObject(go);
                    break;
                case "wait":
                    // A missing or unreadable count waits one frame, and a negative count waits
                    // none. When Run set a frame limit, the wait is cut short at that limit; for
                    // example, a wait of 10 at frame 95 of 100 runs 5 frames.
                    int f = int.TryParse(arg, out int w) ? Math.Max(0, w) : 1;
                    Step(s_Max < 0 ? f : Math.Min(f, s_Max - Time.frameCount));
                    break;
                case "show": Console.Write(Show()); break;
                case "quit": Application.Quit(); break;
                default: Console.WriteLine($"unknown command: {line}"); break;
            }
        }
        /// <summary>
        /// Lists active objects as an indented tree, two spaces per level. Each line shows a
        /// position only when it is not zero, and a description from each live component that gives
        /// one. Scene handle 0 comes first, then loaded scenes in load order, then the
        /// DontDestroyOnLoad scene. An inactive object hides its whole subtree.
        /// </summary>
        internal static string Show()
        {
            var sb = new StringBuilder();
            void Walk(Transform t, int depth)
            {
                if (!t.m_GameObject.m_ActiveSelf) return;
                sb.Append(' ', depth * 2).Append(t.m_GameObject.name);
                Vector3 p = t.position;
                if (p != Vector3.zero) sb.Append(FormattableString.Invariant($" ({p.x:0.##}, {p.y:0.##}, {p.z:0.##})"));
                foreach (var c in t.m_GameObject.m_Components)
                {
                    string d = c.m_Destroyed ? null : c.HostDescribe();
                    if (d != null) sb.Append(" [").Append(c.GetType().Name).Append(": ").Append(d).Append(']');
                }
                sb.Append('\n');
                foreach (var ch in t.m_Children) Walk(ch, depth + 1);
            }
            foreach (var s in SceneManager.s_Loaded.Select(x => x.handle).Prepend(0).Append(DontDestroyScene))
                foreach (var g in Roots(s)) Walk(g.transform, 0);
            return sb.ToString();
        }
        internal static void QuitNow()
        {
            if (s_QuitDone) return;
            s_QuitDone = true; s_Quit = true;
            foreach (var b in s_Behaviours.ToArray()) if (!b.m_Destroyed && b.m_Awoken) Call(b, "OnApplicationQuit");
            Application.RaiseQuitting();
            foreach (var g in s_Objects.Where(g => !g.m_Destroyed && g.transform.m_Parent == null).ToList()) DestroyNow(g);
        }
        static bool s_QuitDone;

        public static void RegisterScene(string name, Action build) => SceneManager.s_Defs.Add((name, build));
        /// <summary>
        /// Destroys every root object and asset, then clears all host lists and resets the stubbed
        /// Time, Input, Random, PlayerPrefs and scene state, so another run can start from nothing
        /// in the same process.
        /// </summary>
        public static void Reset()
        {
            foreach (var g in s_Objects.Where(g => !g.m_Destroyed && g.transform.m_Parent == null).ToList()) DestroyNow(g);
            foreach (var so in s_Scriptables.ToList()) DestroyNow(so);
            s_Objects.Clear(); s_Behaviours.Clear(); s_Scriptables.Clear(); s_Pending.Clear(); s_Suspend = 0; s_Building = 0;
            s_Coroutines.Clear(); s_Invokes.Clear(); s_Ops.Clear(); s_DestroyQueue.Clear(); s_Context.queue.Clear();
            SceneManager.ResetAll(); Resources.ResetAll(); Time.Reset(); Input.ResetAll(); Random.InitState(0); Application.ResetAll(); PlayerPrefs.ResetAll();
        }
    }
}
