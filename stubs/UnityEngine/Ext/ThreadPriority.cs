// Stand-in for UnityEngine (headless): ThreadPriority (Unity's priority of background loading threads).
namespace UnityEngine
{
    public enum ThreadPriority
    {
        Low = 0,
        BelowNormal = 1,
        Normal = 2,
        High = 4,
    }
}
