// Stand-in for UnityEngine (headless): Light, Projector, Skybox and TextMesh (their settings kept; nothing lit, projected or drawn).
namespace UnityEngine
{
    public sealed partial class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public sealed partial class Projector : Behaviour
    {
        public Material material { get; set; }
    }

    public sealed partial class Skybox : Behaviour
    {
        public Material material { get; set; }
    }

    public sealed partial class TextMesh : Component
    {
        public string text { get; set; } = "";
        public TextAnchor anchor { get; set; } = TextAnchor.UpperLeft;
        internal override string HostDescribe() => text;
    }
}
