// Stand-in for UnityEngine (headless): the engine's object registry, lifecycle messages, Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.SceneManagement;
namespace UnityEngine
{
    public static partial class Host
    {
        internal const int ScreenWidth = 1080, ScreenHeight = 1920;
        internal const int AssetScene = -1, DontDestroyScene = -2;
        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<ScriptableObject> s_Scriptables = new List<ScriptableObject>();
        static readonly List<Component> s_Pending = new List<Component>();
        static int s_Suspend;
        internal static int s_Building;

        internal static void Register(GameObject g)
        {
            g.m_Scene = s_Building != 0 ? s_Building : SceneManager.s_Active;
            if (g.m_Scene != AssetScene) s_Objects.Add(g);
        }
        internal static IEnumerable<GameObject> LiveObjects() => s_Objects.Where(g => !g.m_Destroyed && g.transform.root.m_GameObject.m_Scene != AssetScene).ToList();
        internal static List<GameObject> Roots(int scene) => s_Objects.Where(g => !g.m_Destroyed && g.transform.m_Parent == null && g.m_Scene == scene).ToList();

        internal static void Suspend() => s_Suspend++;
        internal static void Resume()
        {
            if (--s_Suspend > 0) return;
            while (s_Pending.Count > 0)
            {
                var l = s_Pending.ToArray(); s_Pending.Clear();
                foreach (var c in l) Refresh(c);
            }
        }

        static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static MethodInfo Method(Type type, string name, int argc = 0)
        {
            if (s_Methods.TryGetValue((type, name, argc), out var m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(Object); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argc && !x.IsGenericMethodDefinition);
            return s_Methods[(type, name, argc)] = m;
        }
        internal static object Call(Object target, string name) => Call(target, name, 0, null);
        internal static object Call(Object target, string name, int argc, object arg)
        {
            var m = Method(target.GetType(), name, argc);
            if (m == null) return null;
            try { return m.Invoke(target, argc == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, target); }
            return null;
        }

        internal static void Refresh(Component c)
        {
            if (s_Suspend > 0) { s_Pending.Add(c); return; }
            if (c.m_Destroyed || c.m_GameObject == null) return;
            if (!c.m_Awoken && c.m_GameObject.activeInHierarchy) { c.m_Awoken = true; Call(c, "Awake"); }
            if (c is Behaviour b && !b.m_Destroyed)
            {
                bool want = b.m_Enabled && b.m_GameObject.activeInHierarchy && b.m_Awoken;
                if (want && !b.m_OnEnabled) { b.m_OnEnabled = true; Call(b, "OnEnable"); }
                else if (!want && b.m_OnEnabled) { b.m_OnEnabled = false; Call(b, "OnDisable"); }
            }
        }
        static List<Component> SubtreeComponents(Transform t)
        {
            var l = new List<Component>();
            void Walk(Transform x) { l.AddRange(x.m_GameObject.m_Components); foreach (var ch in x.m_Children.ToArray()) Walk(ch); }
            Walk(t);
            return l;
        }
        internal static void HierarchyActiveChanged(Transform t)
        {
            var comps = SubtreeComponents(t);
            foreach (var c in comps) Refresh(c);
            foreach (var c in comps) if (c is MonoBehaviour mb && !mb.m_GameObject.activeInHierarchy) StopCoroutines(mb, x => true);
        }

        internal static Component AddComponent(GameObject g, Type type)
        {
            if (Object.IsNull(g)) return null;
            if (type == typeof(Transform)) return g.transform;
            if (type == typeof(RectTransform)) return ToRect(g);
            // A class marked DisallowMultipleComponent can be added a second time to the same
            // object here, whereas Unity refuses the second copy and returns null.
            if (type.IsAbstract || type.IsInterface || !typeof(Component).IsAssignableFrom(type)) { Debug.LogError($"AddComponent: {type.Name} can't be added"); return null; }
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var req in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
                    if (req != null && !req.IsAbstract && g.GetComponent(req) == null) AddComponent(g, req);
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(g, c);
            Refresh(c);
            return c;
        }
        static void Attach(GameObject g, Component c)
        {
            c.m_GameObject = g; g.m_Components.Add(c);
            if (c is MonoBehaviour mb) s_Behaviours.Add(mb);
        }
        static RectTransform ToRect(GameObject g)
        {
            if (g.transform is RectTransform r) return r;
            Transform old = g.transform;
            var rt = new RectTransform { m_LocalPosition = old.m_LocalPosition, m_LocalRotation = old.m_LocalRotation, m_LocalScale = old.m_LocalScale, m_Parent = old.m_Parent };
            if (old.m_Parent != null) old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = rt;
            foreach (var ch in old.m_Children) { ch.m_Parent = rt; rt.m_Children.Add(ch); }
            old.m_Children.Clear(); old.m_Destroyed = true;
            g.AttachTransform(rt);
            return rt;
        }

        internal static ScriptableObject CreateScriptable(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = "";
            s_Scriptables.Add(so);
            Call(so, "Awake"); Call(so, "OnEnable");
            return so;
        }

        internal static IEnumerable<Object> FindObjects(Type type, bool includeInactive)
        {
            var r = new List<Object>();
            if (typeof(Component).IsAssignableFrom(type) || type.IsInterface || type == typeof(Object))
                foreach (var g in LiveObjects())
                    if (includeInactive || g.activeInHierarchy)
                        foreach (var c in g.m_Components) if (!c.m_Destroyed && type.IsInstanceOfType(c)) r.Add(c);
            if (type == typeof(GameObject)) r.AddRange(LiveObjects().Where(g => includeInactive || g.activeInHierarchy));
            r.AddRange(s_Scriptables.Where(s => !s.m_Destroyed && type.IsInstanceOfType(s)));
            return r;
        }
        internal static GameObject Find(string name)
        {
            if (name == null) return null;
            if (!name.Contains('/')) return LiveObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
            bool rooted = name.StartsWith("/");
            string n = name.TrimStart('/'); int i = n.IndexOf('/');
            string first = i < 0 ? n : n.Substring(0, i), rest = i < 0 ? "" : n.Substring(i + 1);
            foreach (var g in LiveObjects())
                if (g.name == first && (!rooted || g.transform.m_Parent == null))
                {
                    var t = rest.Length == 0 ? g.transform : g.transform.Find(rest);
                    if (t != null && t.m_GameObject.activeInHierarchy) return t.m_GameObject;
                }
            return null;
        }

        internal static void DontDestroy(Object target)
        {
            GameObject g = target as GameObject ?? (target as Component)?.m_GameObject;
            if (Object.IsNull(g)) return;
            if (g.transform.m_Parent != null) { Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects."); return; }
            g.m_Scene = DontDestroyScene;
        }

        static readonly List<(Object obj, float time)> s_DestroyQueue = new List<(Object, float)>();
        internal static void QueueDestroy(Object o, float t)
        {
            if (Object.IsNull(o)) return;
            s_DestroyQueue.Add((o, Time.time + Math.Max(0f, t)));
        }
        static void FlushDestroyQueue()
        {
            var due = s_DestroyQueue.Where(e => e.time <= Time.time).ToList();
            s_DestroyQueue.RemoveAll(e => e.time <= Time.time);
            foreach (var e in due) DestroyNow(e.obj);
        }
        internal static void DestroyNow(Object o)
        {
            if (Object.IsNull(o)) return;
            switch (o)
            {
                case GameObject g: DestroyTree(g); break;
                case Transform _: Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); break;
                case Component c:
                    if (c is Behaviour b && b.m_OnEnabled) { b.m_OnEnabled = false; Call(b, "OnDisable"); }
                    if (c.m_Awoken) Call(c, "OnDestroy");
                    Forget(c); c.m_GameObject.m_Components.Remove(c);
                    break;
                case ScriptableObject so:
                    Call(so, "OnDisable"); Call(so, "OnDestroy");
                    so.m_Destroyed = true; s_Scriptables.Remove(so);
                    break;
                default: o.m_Destroyed = true; break;
            }
        }
        static void Forget(Component c)
        {
            if (c is MonoBehaviour mb) { StopCoroutines(mb, x => true); CancelInvoke(mb, null); s_Behaviours.Remove(mb); }
            c.m_Destroyed = true;
        }
        static void DestroyTree(GameObject g)
        {
            var comps = SubtreeComponents(g.transform);
            foreach (var c in comps) if (c is Behaviour b && b.m_OnEnabled) { b.m_OnEnabled = false; Call(b, "OnDisable"); }
            foreach (var c in comps) if (c.m_Awoken && !c.m_Destroyed) Call(c, "OnDestroy");
            if (g.m_Destroyed) return;
            g.transform.m_Parent?.m_Children.Remove(g.transform);
            foreach (var c in comps)
            {
                Forget(c);
                if (c is Transform t && !t.m_GameObject.m_Destroyed) { t.m_GameObject.m_Destroyed = true; s_Objects.Remove(t.m_GameObject); }
            }
        }

        internal static Object Clone(Object original, Transform parent, bool worldStays, Vector3? pos, Quaternion? rot)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject src = original as GameObject ?? (original as Component)?.m_GameObject;
            if (src == null)
            {
                var n = (Object)New(original.GetType());
                map[original] = n; CopyFields(original, n, map, 0);
                n.name = original.name + "(Clone)";
                if (n is ScriptableObject so) { s_Scriptables.Add(so); Call(so, "Awake"); Call(so, "OnEnable"); }
                return n;
            }
            Suspend();
            try
            {
                GameObject copy = CloneTree(src, map);
                foreach (var kv in map.ToArray()) CopyFields(kv.Key, kv.Value, map, 0);
                copy.name = src.name + "(Clone)";
                Transform t = copy.transform, st = src.transform;
                if (parent == null)
                {
                    t.m_LocalPosition = pos ?? st.position; t.m_LocalRotation = rot ?? st.rotation;
                }
                else if (pos.HasValue) { t.SetParent(parent, false); t.position = pos.Value; t.rotation = rot ?? Quaternion.identity; }
                else if (worldStays) { t.m_LocalPosition = st.position; t.m_LocalRotation = st.rotation; t.SetParent(parent, true); }
                else t.SetParent(parent, false);
                return (Object)map[original];
            }
            finally { Resume(); }
        }
        static GameObject CloneTree(GameObject o, Dictionary<object, object> map)
        {
            var g = new GameObject(o.name);
            if (o.transform is RectTransform) ToRect(g);
            g.m_ActiveSelf = o.m_ActiveSelf;
            map[o] = g; map[o.transform] = g.transform;
            foreach (var c in o.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                Attach(g, n);
                if (c is Behaviour b) ((Behaviour)n).m_Enabled = b.m_Enabled;
                map[c] = n; s_Pending.Add(n);
            }
            foreach (var ch in o.transform.m_Children)
            {
                var cg = CloneTree(ch.m_GameObject, map);
                cg.transform.m_Parent = g.transform; g.transform.m_Children.Add(cg.transform);
            }
            return g;
        }
        static object New(Type t) => t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
            ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);
        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();
        static FieldInfo[] Fields(Type type)
        {
            if (s_Fields.TryGetValue(type, out var r)) return r;
            var l = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NoCopyAttribute)) || f.IsDefined(typeof(NonSerializedAttribute)) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    bool stub = f.DeclaringType.Assembly == typeof(Object).Assembly;
                    if (stub || (!f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && Serializable(f.FieldType))) l.Add(f);
                }
            return s_Fields[type] = l.ToArray();
        }
        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.Assembly == typeof(Object).Assembly) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            return !t.IsAbstract && !t.IsInterface && !t.IsGenericTypeDefinition && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(IDictionary).IsAssignableFrom(t);
        }
        static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
        {
            foreach (var f in Fields(src.GetType())) f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
        }
        static object CopyValue(object v, Dictionary<object, object> map, int depth)
        {
            if (v == null) return null;
            if (v is Object u) return map.TryGetValue(u, out var m) ? m : u;
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string) return v;
            if (v is Delegate d) return d.Target is Object o && map.TryGetValue(o, out var to) ? Delegate.CreateDelegate(t, to, d.Method) : d;
            if (depth > 10) return null;
            if (v is Array a)
            {
                var n = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
                return n;
            }
            if (t.IsValueType)
            {
                if (t.Assembly == typeof(Object).Assembly && t.Namespace == "UnityEngine" && Fields(t).All(f => f.FieldType.IsValueType)) return v;
                object box = RuntimeHelpers.GetUninitializedObject(t);
                CopyFields(v, box, map, depth + 1);
                return box;
            }
            if (map.TryGetValue(v, out var done)) return done;
            if (v is IList list && t.IsGenericType)
            {
                var n = (IList)Activator.CreateInstance(t); map[v] = n;
                foreach (var e in list) n.Add(CopyValue(e, map, depth + 1));
                return n;
            }
            if (v is IDictionary dict && t.IsGenericType)
            {
                var n = (IDictionary)Activator.CreateInstance(t); map[v] = n;
                foreach (DictionaryEntry e in dict) n[CopyValue(e.Key, map, depth + 1)] = CopyValue(e.Value, map, depth + 1);
                return n;
            }
            if (t.Assembly == typeof(Object).Assembly || t.IsDefined(typeof(SerializableAttribute), false))
            {
                object n = New(t); map[v] = n;
                CopyFields(v, n, map, depth + 1);
                return n;
            }
            return v;
        }
    }
}
