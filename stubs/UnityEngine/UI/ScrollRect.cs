// Stand-in for UnityEngine.UI (headless): ScrollRect keeps its content and normalized position, synced to its vertical scrollbar.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public partial class ScrollRect : UIBehaviour
    {
        float m_H, m_V = 1f;

        public RectTransform content { get; set; }
        public Scrollbar verticalScrollbar { get; set; }

        public float horizontalNormalizedPosition
        {
            get { return m_H; }
            set { m_H = Mathf.Clamp01(value); }
        }

        public float verticalNormalizedPosition
        {
            get { return m_V; }
            set { m_V = Mathf.Clamp01(value); if (verticalScrollbar != null) verticalScrollbar.value = m_V; }
        }
    }
}
