// Stand-in for UnityEngine.Audio (headless): AudioMixer with its exposed parameters kept, groups and snapshots.
using System.Collections.Generic;

namespace UnityEngine.Audio
{
    public partial class AudioMixer : Object
    {
        readonly Dictionary<string, float> exposed = new Dictionary<string, float>();

        public AudioMixerSnapshot activeSnapshot { get; internal set; }

        public bool SetFloat(string name, float value)
        {
            if (string.IsNullOrEmpty(name)) return false;
            exposed[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value) => exposed.TryGetValue(name ?? "", out value);

        public bool ClearFloat(string name) => exposed.Remove(name ?? "");
    }

    public partial class AudioMixerGroup : Object
    {
        public AudioMixer audioMixer { get; set; }
    }

    public partial class AudioMixerSnapshot : Object
    {
        public AudioMixer audioMixer { get; set; }

        public void TransitionTo(float timeToReach)
        {
            if (audioMixer != null) audioMixer.activeSnapshot = this;
        }
    }
}
