// Stand-in for UnityEngine (headless): Resources (TextAssets from the Resources folder beside the assembly, blank placeholders otherwise).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace UnityEngine
{
    public partial class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset { get { Complete(); return m_Asset; } }
    }

    public partial class Resources
    {
        /// <summary>
        /// Only these three extensions load as TextAsset here; Unity also imports other text files,
        /// such as .xml and .csv, as TextAsset.
        /// </summary>
        static readonly string[] s_Ext = { ".json", ".txt", ".bytes" };
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
        internal static readonly Dictionary<string, Func<Object>> s_Registered = new Dictionary<string, Func<Object>>();
        internal static void ResetAll() { s_Cache.Clear(); s_Registered.Clear(); }
        // A host-built prefab may hold the loaded scenes' objects (as a control's target): a single load builds it anew.
        internal static void ForgetBuilt() { foreach (var k in s_Cache.Keys.Where(k => s_Registered.ContainsKey(k.Substring(k.IndexOf(':') + 1))).ToList()) s_Cache.Remove(k); }
        static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");
        static string Norm(string p) => (p ?? "").Replace('\\', '/').Trim('/');

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type type)
        {
            path = Norm(path);
            string key = type.FullName + ":" + path;
            if (s_Cache.TryGetValue(key, out var cached) && cached) return cached;
            Object r = null;
            if (s_Registered.TryGetValue(path, out var build))
            {
                r = AsAsset(build);
                if (r is GameObject g && typeof(Component).IsAssignableFrom(type)) r = g.GetComponent(type);
                if (r != null && !type.IsInstanceOfType(r)) r = null;
            }
            else if (type.IsAssignableFrom(typeof(TextAsset)) && FindFile(path) is string file)
                r = new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
            else if (IsDataAsset(type) && File.Exists(Path.Combine(Root, path + ".json")))
                r = Host.ReadAsset(File.ReadAllText(Path.Combine(Root, path + ".json")), type, Path.GetFileName(path));
            else if (type != typeof(TextAsset)) r = Placeholder(path, type);
            if (r != null) s_Cache[key] = r;
            return r;
        }
        /// <summary>
        /// A ScriptableObject type is filled from a same-named .json file here; Unity loads such
        /// assets only from imported asset files.
        /// </summary>
        static bool IsDataAsset(Type type) => typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract;
        static string FindFile(string path)
        {
            foreach (var e in s_Ext) { string f = Path.Combine(Root, path + e); if (File.Exists(f)) return f; }
            return null;
        }
        internal static Object AsAsset(Func<Object> build)
        {
            int prev = Host.s_Building; Host.s_Building = Host.AssetScene;
            try { return build(); } finally { Host.s_Building = prev; }
        }
        static Object Placeholder(string path, Type type)
        {
            string name = Path.GetFileName(path);
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
                return AsAsset(() =>
                {
                    var g = new GameObject(name);
                    if (type == typeof(Object) || type == typeof(GameObject)) return g;
                    return type.IsAbstract || type.IsInterface ? null : g.GetComponent(type) ?? g.AddComponent(type);
                });
            if (type.IsAbstract) return null;
            Object o = typeof(ScriptableObject).IsAssignableFrom(type) ? ScriptableObject.CreateInstance(type) : (Object)Host.NewObject(type);
            o.name = name;
            return o;
        }

        // Resources loads at once: the request is done, with its asset, when it is returned.
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            var rq = new ResourceRequest { m_Asset = Load(path, type) };
            rq.Complete();
            return rq;
        }
        public static T[] LoadAll<T>(string path) where T : Object => LoadAll(path, typeof(T)).Cast<T>().ToArray();
        public static Object[] LoadAll(string path, Type type)
        {
            path = Norm(path);
            var r = new List<Object>();
            foreach (var k in s_Registered.Keys.Where(k => k == path || k.StartsWith(path + "/")).OrderBy(k => k))
                if (Load(k, type) is Object o) r.Add(o);
            string dir = Path.Combine(Root, path);
            if ((type.IsAssignableFrom(typeof(TextAsset)) || IsDataAsset(type)) && Directory.Exists(dir))
                foreach (var f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Where(f => IsDataAsset(type) ? Path.GetExtension(f) == ".json" : s_Ext.Contains(Path.GetExtension(f))).OrderBy(f => f, StringComparer.Ordinal))
                {
                    string rel = Norm(Path.GetRelativePath(Root, f)); rel = rel.Substring(0, rel.Length - Path.GetExtension(f).Length);
                    if (Load(rel, IsDataAsset(type) ? type : typeof(TextAsset)) is Object o) r.Add(o);
                }
            return r.ToArray();
        }
    }

    public static partial class Host
    {
        public static void RegisterResource(string path, Func<Object> build) => Resources.s_Registered[(path ?? "").Replace('\\', '/').Trim('/')] = build;
        internal static object NewObject(Type t) => New(t);
    }
}
