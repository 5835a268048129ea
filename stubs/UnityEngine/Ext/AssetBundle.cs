// Stand-in for UnityEngine (headless): AssetBundle (no bundle files here), its request and manifest, Hash128.
namespace UnityEngine
{
    public partial class AssetBundle : Object
    {
    }

    public partial class AssetBundleRequest : ResourceRequest
    {
    }

    public partial class AssetBundleManifest : Object
    {
    }

    public partial struct Hash128
    {
    }
}
