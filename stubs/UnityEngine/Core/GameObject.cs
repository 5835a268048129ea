// Stand-in for UnityEngine (headless): GameObject (components, active state, tags, layers, scene, Find).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;
namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        [NoCopy] internal readonly List<Component> m_Components = new List<Component>();
        [NoCopy] internal bool m_ActiveSelf = true;
        [NoCopy] internal int m_Scene;
        string m_Tag = "Untagged";
        /// <summary>
        /// Any integer is stored, whereas Unity accepts only layers 0 to 31 and logs an error for
        /// any other value.
        /// </summary>
        public int layer { get; set; }
        public GameObject() : this("New Game Object") { }
        public GameObject(string name) { this.name = name; Host.Register(this); AttachTransform(new Transform()); }
        public GameObject(string name, params Type[] components) : this(name) { foreach (var t in components) AddComponent(t); }
        internal void AttachTransform(Transform t) { t.m_GameObject = this; if (m_Components.Count == 0) m_Components.Add(t); else m_Components[0] = t; }
        public Transform transform => (Transform)m_Components[0];
        public GameObject gameObject => this;
        /// <summary>
        /// Any text is accepted, and null or empty becomes "Untagged", whereas Unity rejects a tag
        /// that is not defined in the Tag Manager.
        /// </summary>
        public string tag { get => m_Tag; set => m_Tag = string.IsNullOrEmpty(value) ? "Untagged" : value; }
        public bool CompareTag(string tag) => m_Tag == tag;
        public Scene scene => new Scene(transform.root.gameObject.m_Scene);
        public bool activeSelf => m_ActiveSelf;
        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed) return false;
                Transform t = transform;
                for (; ; t = t.m_Parent) { if (!t.m_GameObject.m_ActiveSelf) return false; if (t.m_Parent == null) break; }
                return t.m_GameObject.m_Scene != Host.AssetScene;
            }
        }
        public void SetActive(bool value)
        {
            if (m_Destroyed || m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            if (was != activeInHierarchy) Host.HierarchyActiveChanged(transform);
        }

        public Component AddComponent(Type type) => Host.AddComponent(this, type);
        public T AddComponent<T>() where T : Component => (T)Host.AddComponent(this, typeof(T));
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type)
        {
            foreach (var c in m_Components) if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (var c in m_Components) if (!c.m_Destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
            return null;
        }
        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
        public T[] GetComponents<T>() => Comps(typeof(T)).Cast<T>().ToArray();
        internal IEnumerable<Component> Comps(Type type) => m_Components.Where(c => !c.m_Destroyed && type.IsInstanceOfType(c)).ToList();
        internal IEnumerable<GameObject> Descendants(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (var ch in transform.m_Children.ToArray())
                foreach (var g in ch.m_GameObject.Descendants(includeInactive)) yield return g;
        }
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);
        public Component GetComponentInChildren(Type type, bool includeInactive) => Descendants(includeInactive).Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => Descendants(includeInactive).SelectMany(g => g.Comps(typeof(T))).Cast<T>().ToArray();
        internal IEnumerable<GameObject> Ancestors(bool includeInactive)
        {
            for (Transform t = transform; t != null; t = t.m_Parent)
                if (includeInactive || t.m_GameObject.activeInHierarchy) yield return t.m_GameObject;
        }
        public T GetComponentInParent<T>() => GetComponentInParent<T>(false);
        public T GetComponentInParent<T>(bool includeInactive) => (T)(object)GetComponentInParent(typeof(T), includeInactive);
        public Component GetComponentInParent(Type type, bool includeInactive = false) => Ancestors(includeInactive).Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);

        public static GameObject Find(string name) => Host.Find(name);
        /// <summary>
        /// An undefined tag just yields an empty array here, whereas Unity throws an exception for
        /// it.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.LiveObjects().Where(g => g.m_Tag == tag && g.activeInHierarchy).ToArray();
    }
}
