// Stand-in for UnityEngine.UI (headless): Slider and Scrollbar; values clamped to their range, changes raise onValueChanged.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public partial class Slider : Selectable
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

        internal override string HostDescribe() { return "value=" + Graphic.Num(value); }
    }

    public partial class Scrollbar : Selectable
    {
        float m_Value;

        public float value { get { return m_Value; } set { m_Value = Mathf.Clamp01(value); } }
    }
}
