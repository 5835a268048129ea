// Stand-in for UnityEngine (headless): type declarations of unity-ui's Material, Sprite, Texture and RenderTexture until that branch lands.
namespace UnityEngine
{
    public partial class Material : Object { }
    public sealed partial class Sprite : Object { }
    public partial class Texture : Object { }
    public partial class RenderTexture : Texture { }
}
