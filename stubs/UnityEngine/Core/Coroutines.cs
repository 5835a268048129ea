// Stand-in for UnityEngine (headless): Coroutine, yield instructions, AsyncOperation.
using System;
using System.Collections;
using System.Collections.Generic;
namespace UnityEngine
{
    public partial class YieldInstruction { }
    public sealed partial class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Root;
        internal string m_Method;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal object m_Wait;
        internal int m_Frame;
        internal double m_Until;
        internal bool m_Done;
    }
    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed partial class WaitForEndOfFrame : YieldInstruction { }
    public sealed partial class WaitForFixedUpdate : YieldInstruction { }
    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }
    public partial class WaitForSecondsRealtime : CustomYieldInstruction
    {
        double m_Until = -1;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; }
        public override bool keepWaiting
        {
            get
            {
                if (m_Until < 0) m_Until = Time.s_Unscaled + waitTime;
                if (Time.s_Unscaled < m_Until) return true;
                m_Until = -1; return false;
            }
        }
        public override void Reset() { m_Until = -1; }
    }
    public sealed partial class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => !m_Predicate();
    }
    public sealed partial class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => m_Predicate();
    }
    public partial class AsyncOperation : YieldInstruction
    {
        internal int m_Frames;
        internal bool m_Done;
        internal Action m_Finish;
        Action<AsyncOperation> m_Completed;
        public bool isDone => m_Done;
        public float progress { get; internal set; }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;
        public event Action<AsyncOperation> completed
        {
            add { if (m_Done) value(this); else m_Completed += value; }
            remove { m_Completed -= value; }
        }
        /// <summary>
        /// The schedule is fixed: progress reads 0.9 after the first tick, and the operation
        /// completes on the second or any later tick while allowSceneActivation is true, whereas in
        /// Unity progress and timing follow the actual load.
        /// </summary>
        internal virtual void Tick()
        {
            m_Frames++;
            if (m_Frames == 1) progress = 0.9f;
            if (m_Frames >= 2 && allowSceneActivation) Complete();
        }
        internal void Complete()
        {
            if (m_Done) return;
            m_Finish?.Invoke();
            progress = 1f; m_Done = true;
            Host.Forget(this);
            m_Completed?.Invoke(this);
        }
    }
}
