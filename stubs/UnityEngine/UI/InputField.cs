// Stand-in for UnityEngine.UI (headless): InputField keeps its text as data.
namespace UnityEngine.UI
{
    public partial class InputField : Selectable
    {
        string m_Text = "";

        public string text { get { return m_Text; } set { m_Text = value ?? ""; } }

        internal override string HostDescribe() { return "input=" + Graphic.Quote(m_Text); }
    }
}
