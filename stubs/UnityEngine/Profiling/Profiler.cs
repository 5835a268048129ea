// Stand-in for UnityEngine.Profiling (headless): Profiler (samples do nothing; memory numbers from the .NET GC).
using System;

namespace UnityEngine.Profiling
{
    public sealed partial class Profiler
    {
        public static void BeginSample(string name) { }
        public static void EndSample() { }
        public static long GetTotalAllocatedMemoryLong() => GC.GetTotalMemory(false);
        public static long GetTotalReservedMemoryLong() => GC.GetGCMemoryInfo().TotalCommittedBytes;
        public static long GetMonoUsedSizeLong() => GC.GetTotalMemory(false);
    }
}
