// Stand-in for UnityEngine.UI (headless): Text keeps its string as data.
namespace UnityEngine.UI
{
    public partial class Text : MaskableGraphic
    {
        string m_Text = "";

        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; SetVerticesDirty(); } }

        internal override string HostDescribe() { return Quote(m_Text); }
    }
}
