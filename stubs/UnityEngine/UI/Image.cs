// Stand-in for UnityEngine.UI (headless): Image (sprite, fill amount, colour) and RawImage, kept as data.
namespace UnityEngine.UI
{
    public partial class Image : MaskableGraphic
    {
        Sprite m_Sprite;
        float m_FillAmount = 1f;

        public Sprite sprite { get { return m_Sprite; } set { if (m_Sprite == value) return; m_Sprite = value; SetVerticesDirty(); } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); } }

        public void SetNativeSize()
        {
            var rt = rectTransform;
            if (m_Sprite == null || rt == null) return;
            // The reference here is fixed at 100, whereas Unity divides by the canvas's reference
            // pixels per unit.
            float ppu = m_Sprite.pixelsPerUnit / 100f;
            rt.anchorMax = rt.anchorMin;
            rt.sizeDelta = new Vector2(m_Sprite.rect.width / ppu, m_Sprite.rect.height / ppu);
        }

        internal override string HostDescribe()
        {
            var s = m_Sprite != null ? "sprite=" + m_Sprite.name : null;
            if (color.a < 1f) s = (s != null ? s + " " : "") + "alpha=" + Num(color.a);
            return m_FillAmount < 1f ? (s != null ? s + " " : "") + "fill=" + Num(m_FillAmount) : s;
        }
    }

    public partial class RawImage : MaskableGraphic
    {
    }
}
