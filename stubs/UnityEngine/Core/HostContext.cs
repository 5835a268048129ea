// Stand-in for UnityEngine (headless): the main-thread SynchronizationContext; async continuations run each frame.
using System;
using System.Collections.Concurrent;
using System.Threading;
namespace UnityEngine
{
    public static partial class Host
    {
        sealed class MainThreadContext : SynchronizationContext
        {
            internal readonly ConcurrentQueue<(SendOrPostCallback, object)> queue = new ConcurrentQueue<(SendOrPostCallback, object)>();
            public override void Post(SendOrPostCallback d, object state) => queue.Enqueue((d, state));
            /// <summary>
            /// Runs on the calling thread; Unity queues a Send from other threads and blocks until
            /// the main thread runs it.
            /// </summary>
            public override void Send(SendOrPostCallback d, object state) => d(state);
            internal void Drain()
            {
                for (int n = queue.Count; n > 0 && queue.TryDequeue(out var w); n--)
                {
                    try { w.Item1(w.Item2); }
                    catch (Exception e) { Debug.LogException(e); }
                }
            }
        }
        static readonly MainThreadContext s_Context = new MainThreadContext();
    }
}
