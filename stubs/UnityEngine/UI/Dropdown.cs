// Stand-in for UnityEngine.UI (headless): Dropdown keeps its options and selected index; a change raises onValueChanged.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public partial class Dropdown : Selectable
    {
        [Serializable]
        public partial class OptionData
        {
            public OptionData(string text) { this.text = text; }
            public string text { get; set; }
        }

        [Serializable]
        public partial class DropdownEvent : UnityEvent<int> { }

        int m_Value;

        public List<OptionData> options { get; set; } = new List<OptionData>();
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

        public int value
        {
            get { return m_Value; }
            set
            {
                if (value == m_Value || options.Count == 0) return;
                int v = Mathf.Clamp(value, 0, options.Count - 1);
                // No caption is refreshed here, whereas Unity's setter also calls
                // RefreshShownValue to update the caption text and image.
                m_Value = v;
                onValueChanged.Invoke(v);
            }
        }

        public void AddOptions(List<string> options)
        {
            foreach (var o in options) this.options.Add(new OptionData(o));
        }

        internal override string HostDescribe()
        {
            return "value=" + m_Value + (m_Value < options.Count ? " " + Graphic.Quote(options[m_Value].text) : "");
        }
    }
}
