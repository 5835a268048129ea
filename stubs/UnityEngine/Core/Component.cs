// Stand-in for UnityEngine (headless): Component, Behaviour, MonoBehaviour, ScriptableObject, TextAsset.
using System;
using System.Collections;
using System.Collections.Generic;
namespace UnityEngine
{
    public partial class Component : Object
    {
        [NoCopy] internal GameObject m_GameObject;
        [NoCopy] internal bool m_Awoken;
        public GameObject gameObject => m_GameObject;
        public Transform transform => m_GameObject?.transform;
        internal override string GetName() => m_GameObject != null ? m_GameObject.name : base.GetName();
        internal override void SetName(string v) { if (m_GameObject != null) m_GameObject.name = v; else base.SetName(v); }
        public string tag { get => m_GameObject.tag; set => m_GameObject.tag = value; }
        public bool CompareTag(string tag) => m_GameObject.CompareTag(tag);
        internal virtual string HostDescribe() => null;
        public T GetComponent<T>() => m_GameObject.GetComponent<T>();
        public Component GetComponent(Type type) => m_GameObject.GetComponent(type);
        public Component GetComponent(string type) => m_GameObject.GetComponent(type);
        public bool TryGetComponent<T>(out T component) => m_GameObject.TryGetComponent(out component);
        public T[] GetComponents<T>() => m_GameObject.GetComponents<T>();
        public T GetComponentInChildren<T>() => m_GameObject.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => m_GameObject.GetComponentInChildren<T>(includeInactive);
        public Component GetComponentInChildren(Type type, bool includeInactive = false) => m_GameObject.GetComponentInChildren(type, includeInactive);
        public T[] GetComponentsInChildren<T>() => m_GameObject.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => m_GameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => m_GameObject.GetComponentInParent<T>();
    }

    public partial class Behaviour : Component
    {
        [NoCopy] internal bool m_Enabled = true;
        [NoCopy] internal bool m_OnEnabled;
        public bool enabled
        {
            get => m_Enabled;
            set { if (m_Enabled == value) return; m_Enabled = value; if (m_GameObject != null) Host.Refresh(this); }
        }
        public bool isActiveAndEnabled => m_OnEnabled && !m_Destroyed;
    }

    public partial class MonoBehaviour : Behaviour
    {
        [NoCopy] internal bool m_Started;
        public static void print(object message) => Debug.Log(message);
        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine, null);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var r = Host.Call(this, methodName, value == null && Host.Method(GetType(), methodName) != null ? 0 : 1, value) as IEnumerator;
            if (r == null) { Debug.LogError($"Coroutine '{methodName}' couldn't be started!"); return null; }
            return Host.StartCoroutine(this, r, methodName);
        }
        public void StopCoroutine(IEnumerator routine) => Host.StopCoroutines(this, c => c.m_Root == routine);
        public void StopCoroutine(Coroutine routine) => Host.StopCoroutines(this, c => c == routine);
        public void StopCoroutine(string methodName) => Host.StopCoroutines(this, c => c.m_Method == methodName);
        public void StopAllCoroutines() => Host.StopCoroutines(this, c => true);
        public void Invoke(string methodName, float time) => Host.AddInvoke(this, methodName, time, -1f);
        public void CancelInvoke(string methodName) => Host.CancelInvoke(this, methodName);
        public bool IsInvoking(string methodName) => Host.IsInvoking(this, methodName);
    }

    public partial class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type type) => Host.CreateScriptable(type);
    }

    public partial class TextAsset : Object
    {
        byte[] m_Bytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Bytes = System.Text.Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes ?? new byte[0]; }
        public string text
        {
            get
            {
                var b = m_Bytes; int o = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return System.Text.Encoding.UTF8.GetString(b, o, b.Length - o);
            }
        }
        public byte[] bytes => (byte[])m_Bytes.Clone();
        public override string ToString() => text;
    }
}
