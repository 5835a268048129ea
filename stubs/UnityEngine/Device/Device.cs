// Stand-in for UnityEngine.Device (headless): the simulator-aware mirrors of Screen and Application.
namespace UnityEngine.Device
{
    public static partial class Screen
    {
        public static int width => UnityEngine.Screen.width;
        public static int height => UnityEngine.Screen.height;
        public static float dpi => UnityEngine.Screen.dpi;
    }

    public static partial class Application
    {
    }
}
