// Stand-in for UnityEngine.EventSystems (headless): event data passed to handlers, and raycast results.
namespace UnityEngine.EventSystems
{
    public partial class BaseEventData
    {
        /// <summary>
        /// The event system argument is dropped here; Unity keeps it in the event data.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public partial class PointerEventData : BaseEventData
    {
        public enum InputButton { Left, Right, Middle }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
        public InputButton button { get; set; }
        public GameObject pointerPress { get; set; }
    }

    public partial struct RaycastResult
    {
        public GameObject gameObject;
        public BaseRaycaster module;
    }
}
