// Stand-in for UnityEngine.UI (headless): Slider and Scrollbar; values clamped to their range, changes raise onValueChanged;
// a press on a Slider sets the value at the pointer's place along it (left to right), as Unity's does.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public partial class Slider : Selectable, IPointerDownHandler
    {
        [Serializable]
        public partial class SliderEvent : UnityEvent<float> { }

        float m_Min, m_Max = 1f, m_Value;
        bool m_WholeNumbers;

        public SliderEvent onValueChanged { get; set; } = new SliderEvent();

        public virtual float value { get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; } set { Set(value, true); } }

        void Set(float input, bool sendCallback)
        {
            float v = Mathf.Clamp(input, m_Min, m_Max);
            if (m_WholeNumbers) v = Mathf.Round(v);
            if (m_Value == v) return;
            m_Value = v;
            if (sendCallback) onValueChanged.Invoke(v);
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (!IsActive() || !IsInteractable() || !(transform is RectTransform rt)) return;
            var corners = new Vector3[4];
            rt.GetWorldCorners(corners);
            value = Mathf.Lerp(m_Min, m_Max, Mathf.InverseLerp(corners[0].x, corners[2].x, eventData.position.x));
        }

        internal override string HostDescribe() { return "value=" + Graphic.Num(value); }
    }

    public partial class Scrollbar : Selectable
    {
        float m_Value;

        public float value { get { return m_Value; } set { m_Value = Mathf.Clamp01(value); } }
    }
}
