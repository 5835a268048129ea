// Stand-in for UnityEngine (headless): Canvas (a root canvas spans the screen, in pixels) and CanvasGroup.
namespace UnityEngine
{
    public sealed partial class Canvas : Behaviour
    {
        public Rect pixelRect { get { return new Rect(0f, 0f, Host.ScreenWidth, Host.ScreenHeight); } }

        void Awake()
        {
            // Here a root canvas is sized to the screen whatever its render mode, while Unity does
            // this only for screen-space canvases.
            if (!(transform is RectTransform rt) || rt.parent != null) return;
            rt.anchorMin = rt.anchorMax = Vector2.zero;
            rt.pivot = new Vector2(0.5f, 0.5f);
            rt.sizeDelta = new Vector2(Host.ScreenWidth, Host.ScreenHeight);
            rt.position = new Vector3(Host.ScreenWidth / 2f, Host.ScreenHeight / 2f, 0f);
        }
    }

    public sealed partial class CanvasGroup : Behaviour
    {
        float a = 1f;

        public float alpha { get { return a; } set { a = Mathf.Clamp01(value); } }
        public bool interactable { get; set; } = true;

        internal static bool GroupsAllowInteraction(GameObject go)
        {
            // The walk goes through every ancestor and does not stop at a group set to ignore
            // parent groups, which Unity's Selectable honours.
            for (var t = go.transform; t != null; t = t.parent)
            {
                foreach (var g in t.GetComponents<CanvasGroup>())
                {
                    if (!g.enabled) continue;
                    if (!g.interactable) return false;
                }
            }
            return true;
        }
    }
}
