// Stand-in for UnityEngine (headless): Renderer family and MeshFilter (materials, mesh and bounds kept; nothing drawn).
using System;

namespace UnityEngine
{
    public partial class Renderer : Component
    {
        Material[] shared = new Material[0];
        bool[] instanced = new bool[0];

        public bool enabled { get; set; } = true;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
        public Matrix4x4 localToWorldMatrix => transform.localToWorldMatrix;
        public bool isVisible => enabled && gameObject.activeInHierarchy;

        public Material sharedMaterial
        {
            get => shared.Length > 0 ? shared[0] : null;
            set
            {
                var m = shared.Length == 0 ? new Material[1] : (Material[])shared.Clone();
                var own = shared.Length == 0 ? new bool[1] : (bool[])instanced.Clone();
                m[0] = value; own[0] = false;
                shared = m; instanced = own;
            }
        }

        public Material[] sharedMaterials
        {
            get => (Material[])shared.Clone();
            set { shared = value == null ? new Material[0] : (Material[])value.Clone(); instanced = new bool[shared.Length]; }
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
            if (!instanced[i] && shared[i] != null)
            {
                var m = (Material[])shared.Clone();
                var own = (bool[])instanced.Clone();
                m[i] = Object.Instantiate(shared[i]);
                m[i].name = shared[i].name + " (Instance)";
                own[i] = true;
                shared = m; instanced = own;
            }
            return shared[i];
        }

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
        public Transform rootBone { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        internal override Bounds LocalShape => sharedMesh != null ? sharedMesh.bounds : default;
    }

    public sealed partial class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        internal override Bounds LocalShape => default;
    }

    public sealed partial class ParticleSystemRenderer : Renderer
    {
    }

    public sealed partial class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public bool emitting { get; set; } = true;
        public void Clear() { }
    }

    public sealed partial class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[0];

        public int positionCount
        {
            get => points.Length;
            set => Array.Resize(ref points, Math.Max(0, value));
        }

        public void SetPosition(int index, Vector3 position) => points[index] = position;
        public Vector3 GetPosition(int index) => points[index];
    }

    public sealed partial class MeshFilter : Component
    {
        Mesh own;

        public Mesh sharedMesh { get; set; }

        public Mesh mesh
        {
            get
            {
                if (sharedMesh == null) return null;
                if (own != sharedMesh) { own = sharedMesh.Copy(); own.name = sharedMesh.name + " Instance"; sharedMesh = own; }
                return own;
            }
            set => sharedMesh = own = value;
        }
    }
}
