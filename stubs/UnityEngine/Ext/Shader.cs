// Stand-in for UnityEngine (headless): Shader (found by name, property ids, global values kept; nothing compiled).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class Shader : Object
    {
        static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        static readonly Dictionary<int, Vector4> globalVectors = new Dictionary<int, Vector4>();

        public static int globalMaximumLOD { get; set; } = int.MaxValue;

        /// <summary>
        /// Any non-null name yields a shader here. Unity returns null for one it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            if (name == null) return null;
            if (!found.TryGetValue(name, out Shader s) || s == null) found[name] = s = new Shader { name = name };
            return s;
        }

        public static int PropertyToID(string name)
        {
            if (name == null) return 0;
            if (!ids.TryGetValue(name, out int id)) ids[name] = id = ids.Count + 1;
            return id;
        }

        public static void SetGlobalVector(int nameID, Vector4 value) => globalVectors[nameID] = value;
    }
}
