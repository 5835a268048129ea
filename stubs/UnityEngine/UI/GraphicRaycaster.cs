// Stand-in for UnityEngine.UI (headless): GraphicRaycaster finds the raycast-target Graphics under a screen point, topmost first.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public partial class GraphicRaycaster : BaseRaycaster
    {
        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            var hits = new List<Graphic>();
            var corners = new Vector3[4];
            foreach (var g in GetComponentsInChildren<Graphic>())
            {
                if (!g.raycastTarget || !g.IsActive() || g.rectTransform == null) continue;
                g.rectTransform.GetWorldCorners(corners);
                var p = eventData.position;
                if (p.x >= corners[0].x && p.x <= corners[2].x && p.y >= corners[0].y && p.y <= corners[2].y) hits.Add(g);
            }
            // Topmost here means last in hierarchy order, while Unity sorts hits by canvas depth
            // and checks each Graphic's own Raycast.
            for (int i = hits.Count - 1; i >= 0; i--)
                resultAppendList.Add(new RaycastResult { gameObject = hits[i].gameObject, module = this });
        }
    }
}
