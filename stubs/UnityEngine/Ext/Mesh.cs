// Stand-in for UnityEngine (headless): Mesh (vertex data, sub-meshes and bounds kept in memory), MeshTopology, BoneWeight.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class Mesh : Object
    {
        Vector3[] verts = new Vector3[0];
        Vector3[] norms = new Vector3[0];
        Vector4[] tans = new Vector4[0];
        Color32[] cols = new Color32[0];
        readonly Vector2[][] uvs = new Vector2[5][];
        readonly List<int[]> subIndices = new List<int[]> { new int[0] };
        readonly List<MeshTopology> subTopology = new List<MeshTopology> { MeshTopology.Triangles };

        public Mesh() { for (int i = 0; i < uvs.Length; i++) uvs[i] = new Vector2[0]; }

        static T[] Copy<T>(T[] a) => a == null ? new T[0] : (T[])a.Clone();

        public Bounds bounds { get; set; }
        public int vertexCount => verts.Length;
        /// <summary>
        /// Unlike Unity, which hands back a copy of the bone weights and checks that their count
        /// matches vertexCount, this stub stores and returns the same array, so writing into the
        /// returned array changes the mesh.
        /// </summary>
        public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];

        public Vector3[] vertices { get => Copy(verts); set => verts = Copy(value); }
        /// <summary>
        /// These setters store an array of any length, whereas Unity logs an error and rejects a
        /// normals, tangents, colours or UV array whose length differs from vertexCount.
        /// </summary>
        public Vector3[] normals { get => Copy(norms); set => norms = Copy(value); }
        public Vector4[] tangents { get => Copy(tans); set => tans = Copy(value); }
        public Color32[] colors32 { get => Copy(cols); set => cols = Copy(value); }
        public Vector2[] uv { get => Copy(uvs[0]); set => uvs[0] = Copy(value); }
        public Vector2[] uv2 { get => Copy(uvs[1]); set => uvs[1] = Copy(value); }
        public Vector2[] uv3 { get => Copy(uvs[2]); set => uvs[2] = Copy(value); }
        public Vector2[] uv4 { get => Copy(uvs[3]); set => uvs[3] = Copy(value); }
        public Vector2[] uv5 { get => Copy(uvs[4]); set => uvs[4] = Copy(value); }

        public int subMeshCount
        {
            get => subIndices.Count;
            set
            {
                if (value < 0) throw new ArgumentException("subMeshCount");
                while (subIndices.Count > value) { subIndices.RemoveAt(subIndices.Count - 1); subTopology.RemoveAt(subTopology.Count - 1); }
                while (subIndices.Count < value) { subIndices.Add(new int[0]); subTopology.Add(MeshTopology.Triangles); }
            }
        }

        public int[] triangles
        {
            get
            {
                var all = new List<int>();
                for (int i = 0; i < subIndices.Count; i++) if (subTopology[i] == MeshTopology.Triangles) all.AddRange(subIndices[i]);
                return all.ToArray();
            }
            set { subMeshCount = 1; SetTriangles(value, 0); }
        }

        public void SetTriangles(int[] triangles, int submesh, bool calculateBounds = true) => SetIndices(triangles, MeshTopology.Triangles, submesh, calculateBounds);
        public void SetIndices(List<int> indices, MeshTopology topology, int submesh, bool calculateBounds = true) => SetIndices(indices.ToArray(), topology, submesh, calculateBounds);

        public void SetIndices(int[] indices, MeshTopology topology, int submesh, bool calculateBounds = true)
        {
            if (submesh < 0 || submesh >= subIndices.Count) throw new IndexOutOfRangeException("Specified sub mesh is out of range. Must be greater or equal to 0 and less than subMeshCount.");
            // Only the triangle index count is checked here; Unity also rejects a quad index count
            // that is not a multiple of 4.
            if (topology == MeshTopology.Triangles && indices.Length % 3 != 0) throw new ArgumentException("Failed setting triangles. The number of supplied triangle indices must be a multiple of 3.");
            foreach (int i in indices)
                if (i < 0 || i >= verts.Length) throw new ArgumentException("Failed setting triangles. Some indices are referencing out of bounds vertices.");
            subIndices[submesh] = Copy(indices);
            subTopology[submesh] = topology;
            if (calculateBounds) RecalculateBounds();
        }

        public void SetVertices(List<Vector3> inVertices) => verts = inVertices.ToArray();
        public void SetVertices(List<Vector3> inVertices, int start, int length) => verts = inVertices.GetRange(start, length).ToArray();

        public void RecalculateBounds()
        {
            if (verts.Length == 0) { bounds = default; return; }
            Vector3 min = verts[0], max = verts[0];
            foreach (Vector3 v in verts) { min = Vector3.Min(min, v); max = Vector3.Max(max, v); }
            bounds = new Bounds((min + max) * 0.5f, max - min);
        }

        internal Mesh Copy()
        {
            var m = new Mesh { verts = verts, norms = norms, tans = tans, cols = cols, bounds = bounds, boneWeights = boneWeights };
            Array.Copy(uvs, m.uvs, uvs.Length);
            m.subMeshCount = subMeshCount;
            for (int i = 0; i < subIndices.Count; i++) { m.subIndices[i] = subIndices[i]; m.subTopology[i] = subTopology[i]; }
            return m;
        }

        public void Clear()
        {
            verts = new Vector3[0]; norms = new Vector3[0]; tans = new Vector4[0]; cols = new Color32[0];
            for (int i = 0; i < uvs.Length; i++) uvs[i] = new Vector2[0];
            subMeshCount = 1; subIndices[0] = new int[0]; boneWeights = new BoneWeight[0];
            bounds = default;
        }
    }

    public enum MeshTopology
    {
        Triangles = 0,
        Quads = 2,
        Lines = 3,
        LineStrip = 4,
        Points = 5,
    }

    public partial struct BoneWeight
    {
        public float weight0, weight1, weight2, weight3;
        public int boneIndex0, boneIndex1, boneIndex2, boneIndex3;
    }
}
