// Stand-in for UnityEngine (headless): Gizmos (colour kept, nothing drawn).
namespace UnityEngine
{
    public sealed partial class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
    }
}
