// Stand-in for UnityEngine (headless): Collider family, Rigidbody, RaycastHit, Collision (shapes answered as world-space bounds).
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Collider : Component
    {
        internal static readonly List<Collider> All = new List<Collider>();

        public Collider() { All.Add(this); }

        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();

        internal virtual Bounds LocalShape => default;
        internal virtual Bounds BoundsAt(Matrix4x4 m) => Physics.TransformBounds(m, LocalShape);

        public Bounds bounds => Active ? BoundsAt(transform.localToWorldMatrix) : default;

        internal bool Active => this != null && enabled && gameObject.activeInHierarchy;

        /// <summary>
        /// The point is taken from the world-space axis-aligned bounds box, not from the collider's
        /// true sphere, capsule or mesh shape as in Unity, so results can lie off the real surface.
        /// </summary>
        public Vector3 ClosestPoint(Vector3 position) => Physics.ClosestPoint(bounds, position);
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        internal override Bounds LocalShape => new Bounds(center, size);
    }

    public partial class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        internal override Bounds BoundsAt(Matrix4x4 m)
        {
            Vector3 s = m.lossyScale;
            float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
            return new Bounds(m.MultiplyPoint3x4(center), Vector3.one * (2f * r));
        }
    }

    public partial class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;
        internal override Bounds LocalShape
        {
            get
            {
                Vector3 size = Vector3.one * (2f * radius);
                size[direction] = Mathf.Max(height, 2f * radius);
                return new Bounds(center, size);
            }
        }
    }

    public partial class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        internal override Bounds LocalShape => sharedMesh != null ? sharedMesh.bounds : default;
    }

    public partial class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public float mass { get; set; } = 1f;
        public bool isKinematic { get; set; }
    }

    public partial struct RaycastHit
    {
        internal Collider m_Collider;
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider => m_Collider;
        public Transform transform => m_Collider != null ? m_Collider.transform : null;
    }

    public partial class Collision
    {
        internal Collision(Collider other, Vector3 relativeVelocity)
        {
            collider = other;
            this.relativeVelocity = relativeVelocity;
        }

        public Collider collider { get; }
        public Vector3 relativeVelocity { get; }
        public Rigidbody rigidbody => collider != null ? collider.attachedRigidbody : null;
        public GameObject gameObject => collider != null ? collider.gameObject : null;
        public Transform transform => collider != null ? collider.transform : null;
    }

    public enum QueryTriggerInteraction
    {
        UseGlobal,
        Ignore,
        Collide,
    }
}
