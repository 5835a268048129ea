/*
 * Static helpers that create and start threads, each call tagged with a ThrowableLocation naming
 * its call site. The shown bodies ignore the location and call the Thread constructor and Start
 * directly.
 */
using System.Diagnostics;

using System.Threading;

namespace Prirarix.Wrappers
{
    public static class GeneralAssetsThrowable
    {
        public enum ThrowableLocation
        {
            None,

            DnsLookup_Thread_New,
            DnsLookup_Thread_Start,

            COUNT
        }

        /// <summary>
        /// Marked Conditional on DEBUG, so calls to this method are removed from builds that lack
        /// that symbol.
        /// </summary>
        [Conditional("DEBUG")]
        public static void CheckFailOnLocation(ThrowableLocation location)
        {
        }

        public static Thread Thread_New(ThreadStart threadStart, ThrowableLocation location)
        {
            return new Thread(threadStart);
        }


        public static void Thread_Start(Thread me, ThrowableLocation location)
        {
            me.Start();
        }
    };

} // end namespace Prirarix.Wrappers
