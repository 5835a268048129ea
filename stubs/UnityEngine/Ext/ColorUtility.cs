// Stand-in for UnityEngine (headless): ColorUtility (HTML colour strings).
namespace UnityEngine
{
    public partial class ColorUtility
    {
        static int Byte(float v) => Mathf.RoundToInt(Mathf.Clamp01(v) * 255f);

        public static string ToHtmlStringRGB(Color color) => $"{Byte(color.r):X2}{Byte(color.g):X2}{Byte(color.b):X2}";
    }
}
