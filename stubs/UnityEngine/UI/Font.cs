// Stand-in for UnityEngine (headless): Font, an asset reference kept as data.
namespace UnityEngine
{
    public sealed partial class Font : Object
    {
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
}
