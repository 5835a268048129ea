// Stand-in for UnityEngine.UI (headless): LayoutGroup; its minimum size spans its active children's sizes.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract partial class LayoutGroup : UIBehaviour
    {
        public float minWidth { get; private set; }
        public float minHeight { get; private set; }

        public virtual void CalculateLayoutInputHorizontal() { minWidth = ChildExtent(0); }
        public virtual void CalculateLayoutInputVertical() { minHeight = ChildExtent(1); }
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }

        float ChildExtent(int axis)
        {
            // This takes only the largest child sizeDelta, with no padding or spacing added as
            // Unity's layout groups do.
            float m = 0f;
            foreach (Transform t in transform)
                if (t.gameObject.activeInHierarchy && t is RectTransform rt) m = Mathf.Max(m, rt.sizeDelta[axis]);
            return m;
        }
    }
}
