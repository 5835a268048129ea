// Stand-in for TMPro (TextMesh Pro, headless): TMP_Text, TextMeshProUGUI and TextMeshPro keep their text as data.
using UnityEngine.UI;

namespace TMPro
{
    public abstract partial class TMP_Text : MaskableGraphic
    {
        protected string m_text = "";

        /// <summary>
        /// Null becomes an empty string, and only the vertices are marked dirty, not the layout as
        /// in TextMesh Pro.
        /// </summary>
        public virtual string text { get { return m_text; } set { m_text = value ?? ""; SetVerticesDirty(); } }

        public void SetText(string sourceText) { text = sourceText; }

        internal override string HostDescribe() { return Quote(m_text); }
    }

    public partial class TextMeshProUGUI : TMP_Text
    {
    }

    public partial class TextMeshPro : TMP_Text
    {
    }

    public enum TextAlignmentOptions
    {
        TopLeft = 257, Top = 258, TopRight = 260,
        Left = 513, Center = 514, Right = 516,
        BottomLeft = 1025, Bottom = 1026, BottomRight = 1028
    }

    public static partial class ShaderUtilities
    {
        public static int ID_MainTex = UnityEngine.Shader.PropertyToID("_MainTex");
    }
}
