// Stand-in for UnityEngine.UI (headless): Graphic and MaskableGraphic keep colour, material and raycast target as data.
using System.Globalization;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract partial class Graphic : UIBehaviour
    {
        static Material s_DefaultUI;
        Color m_Color = Color.white;
        Material m_Material;

        public static Material defaultGraphicMaterial { get { return s_DefaultUI ?? (s_DefaultUI = new Material { name = "Default UI Material" }); } }

        public virtual Color color { get { return m_Color; } set { if (m_Color == value) return; m_Color = value; SetVerticesDirty(); } }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Material material { get { return m_Material != null ? m_Material : defaultMaterial; } set { m_Material = value; SetMaterialDirty(); } }
        /// <summary>
        /// This returns the material unchanged, whereas Unity passes it through the object's
        /// material modifiers, such as a Mask.
        /// </summary>
        public virtual Material materialForRendering { get { return material; } }
        public virtual bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform { get { return transform as RectTransform; } }

        /// <summary>
        /// Both dirty calls do nothing here, whereas Unity's register the graphic for a canvas
        /// rebuild.
        /// </summary>
        public virtual void SetMaterialDirty() { }
        public virtual void SetVerticesDirty() { }

        internal static string Quote(string s) { return "\"" + (s ?? "").Replace("\n", "\\n") + "\""; }
        internal static string Num(float f) { return f.ToString("0.###", CultureInfo.InvariantCulture); }
    }

    public abstract partial class MaskableGraphic : Graphic
    {
    }
}
