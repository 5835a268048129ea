// Stand-in for UnityEngine (headless): Material keeps its shader, properties (by name or Shader.PropertyToID) and keywords as data.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Material : Object
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();
        readonly Dictionary<int, Color> colors = new Dictionary<int, Color>();
        readonly Dictionary<int, Vector4> vectors = new Dictionary<int, Vector4>();
        readonly Dictionary<int, Texture> textures = new Dictionary<int, Texture>();
        readonly List<string> keywords = new List<string>();

        internal Material() { }

        public Material(Shader shader) { this.shader = shader; }

        public Shader shader { get; set; }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

        public Vector2 mainTextureOffset
        {
            get { var st = ST("_MainTex_ST"); return new Vector2(st.z, st.w); }
            set { var st = ST("_MainTex_ST"); SetVector("_MainTex_ST", new Vector4(st.x, st.y, value.x, value.y)); }
        }

        Vector4 ST(string name) { return vectors.TryGetValue(Shader.PropertyToID(name), out var v) ? v : new Vector4(1f, 1f, 0f, 0f); }

        public void SetFloat(string name, float value) { SetFloat(Shader.PropertyToID(name), value); }
        public void SetFloat(int nameID, float value) { floats[nameID] = value; }
        public float GetFloat(string name) { return GetFloat(Shader.PropertyToID(name)); }
        /// <summary>
        /// An unset property reads 0 here, or clear for colours and null for textures, while a
        /// Unity material starts with its shader's default values.
        /// </summary>
        public float GetFloat(int nameID) { return floats.TryGetValue(nameID, out var v) ? v : 0f; }
        public void SetColor(string name, Color value) { SetColor(Shader.PropertyToID(name), value); }
        public void SetColor(int nameID, Color value) { colors[nameID] = value; }
        public Color GetColor(string name) { return GetColor(Shader.PropertyToID(name)); }
        public Color GetColor(int nameID) { return colors.TryGetValue(nameID, out var v) ? v : default(Color); }
        public void SetVector(string name, Vector4 value) { SetVector(Shader.PropertyToID(name), value); }
        public void SetVector(int nameID, Vector4 value) { vectors[nameID] = value; }
        public void SetTexture(int nameID, Texture value) { textures[nameID] = value; }
        public Texture GetTexture(int nameID) { return textures.TryGetValue(nameID, out var v) ? v : null; }

        public void EnableKeyword(string keyword) { if (!keywords.Contains(keyword)) keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { keywords.Remove(keyword); }
    }
}
