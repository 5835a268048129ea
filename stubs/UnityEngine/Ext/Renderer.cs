// Stand-in for UnityEngine (headless): Renderer family and MeshFilter (materials, mesh and bounds kept; nothing drawn).
namespace UnityEngine
{
    public partial class Renderer : Component
    {
        Material[] shared = new Material[0];
        [NoCopy] readonly System.Collections.Generic.HashSet<Material> owned = new System.Collections.Generic.HashSet<Material>();

        public bool enabled { get; set; } = true;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
        public Matrix4x4 localToWorldMatrix => transform.localToWorldMatrix;

        public Material sharedMaterial
        {
            get => shared.Length > 0 ? shared[0] : null;
            set
            {
                if (shared.Length == 0) shared = new Material[1];
                shared[0] = value;
            }
        }

        public Material[] sharedMaterials
        {
            get => (Material[])shared.Clone();
            set => shared = value == null ? new Material[0] : (Material[])value.Clone();
        }

        public Material material
        {
            get => shared.Length > 0 ? Instance(0) : null;
            set => sharedMaterial = value;
        }

        public Material[] materials
        {
            get { for (int i = 0; i < shared.Length; i++) Instance(i); return sharedMaterials; }
            set => sharedMaterials = value;
        }

        Material Instance(int i)
        {
            if (shared[i] != null && !owned.Contains(shared[i]))
            {
                Material copy = Object.Instantiate(shared[i]);
                copy.name = shared[i].name + " (Instance)";
                owned.Add(copy);
                shared[i] = copy;
            }
            return shared[i];
        }

        /// <summary>
        /// A renderer with no mesh or sprite, such as a particle or trail renderer, reports
        /// zero-size bounds at its transform's position. Unity reports the extent it actually
        /// draws.
        /// </summary>
        internal virtual Bounds LocalShape => default;
        public Bounds localBounds => LocalShape;
        public Bounds bounds => Physics.TransformBounds(transform.localToWorldMatrix, LocalShape);
    }

    public partial class MeshRenderer : Renderer
    {
        internal override Bounds LocalShape
        {
            get { MeshFilter f = GetComponent<MeshFilter>(); return f != null && f.sharedMesh != null ? f.sharedMesh.bounds : default; }
        }
    }

    public partial class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        internal override Bounds LocalShape => sharedMesh != null ? sharedMesh.bounds : default;
    }

    public sealed partial class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        internal override Bounds LocalShape => sprite != null ? sprite.bounds : default;
    }

    public sealed partial class ParticleSystemRenderer : Renderer
    {
    }

    public sealed partial class TrailRenderer : Renderer
    {
        /// <summary>
        /// Does nothing here. Unity removes the trail's points.
        /// </summary>
        public void Clear() { }
    }

    public sealed partial class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }
}
