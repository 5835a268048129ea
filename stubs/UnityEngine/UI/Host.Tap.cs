// Stand-in for UnityEngine (headless): the host's `tap` command, sent as pointer down, up and click through ExecuteEvents.
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static partial class Host
    {
        static partial void TapObject(GameObject go)
        {
            var p = go.transform.position;
            // The press is placed at the object's world x and y, without the raycast or the enter,
            // select and drag events that Unity's input module sends.
            var data = new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left, position = new Vector2(p.x, p.y) };
            data.pressPosition = data.position;
            var press = ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.pointerDownHandler);
            var click = ExecuteEvents.GetEventHandler<IPointerClickHandler>(go);
            data.pointerPress = press != null ? press : click;
            ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerUpHandler);
            if (click != null && click == data.pointerPress) ExecuteEvents.Execute(click, data, ExecuteEvents.pointerClickHandler);
        }
    }
}
