// Stand-in for UnityEngine (headless): Time (fixed frame time 1/60 s).
namespace UnityEngine
{
    public partial class Time
    {
        internal const float FrameTime = 1f / 60f;
        internal static double s_Time, s_Unscaled, s_FixedTime;
        internal static bool s_InFixed;
        static float s_DeltaTime;
        internal static void Reset() { s_Time = s_Unscaled = s_FixedTime = 0; s_DeltaTime = 0f; frameCount = 0; timeScale = 1f; fixedDeltaTime = 0.02f; s_InFixed = false; }
        internal static void Advance()
        {
            frameCount++;
            s_DeltaTime = FrameTime * timeScale;
            s_Time += s_DeltaTime; s_Unscaled += FrameTime;
        }
        public static float time => s_InFixed ? (float)s_FixedTime : (float)s_Time;
        public static double timeAsDouble => s_InFixed ? s_FixedTime : s_Time;
        public static float deltaTime => s_InFixed ? fixedDeltaTime : s_DeltaTime;
        public static float unscaledTime => (float)s_Unscaled;
        public static float unscaledDeltaTime => frameCount > 0 ? FrameTime : 0f;
        /// <summary>
        /// No wall-clock time passes here: this is the sum of fixed frames, whereas Unity reports
        /// real time elapsed since startup.
        /// </summary>
        public static float realtimeSinceStartup => (float)s_Unscaled;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
    }
}
