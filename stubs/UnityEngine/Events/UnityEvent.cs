// Stand-in for UnityEngine.Events (headless): UnityEvent and UnityAction.
using System;
using System.Collections.Generic;
namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    [Serializable]
    public abstract partial class UnityEventBase
    {
        List<Delegate> m_Persistent = new List<Delegate>();
        [UnityEngine.NoCopy] readonly List<Delegate> m_Calls = new List<Delegate>();
        protected void Add(Delegate d) { if (d != null) (UnityEngine.Host.s_Building != 0 ? m_Persistent : m_Calls).Add(d); }
        protected void Remove(Delegate d) { m_Calls.RemoveAll(x => x.Equals(d)); m_Persistent.RemoveAll(x => x.Equals(d)); }
        protected Delegate[] Calls() { var l = new List<Delegate>(m_Persistent); l.AddRange(m_Calls); return l.ToArray(); }
    }
    [Serializable]
    public partial class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => Add(call);
        /// <summary>
        /// A listener's exception is logged and later listeners still run; Unity's Invoke lets the
        /// exception escape.
        /// </summary>
        public void Invoke() { foreach (UnityAction d in Calls()) try { d(); } catch (Exception e) { Debug.LogException(e); } }
    }
    [Serializable]
    public partial class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => Add(call);
        public void Invoke(T0 a) { foreach (UnityAction<T0> d in Calls()) try { d(a); } catch (Exception e) { Debug.LogException(e); } }
    }
}
