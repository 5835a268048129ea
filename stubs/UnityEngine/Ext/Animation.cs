// Stand-in for UnityEngine (headless): AnimationClip, AnimationEvent and the legacy Animation component (clip timing kept, nothing animated).
namespace UnityEngine
{
    public sealed partial class AnimationClip : Motion
    {
        public float length { get; set; }
    }

    public partial class Motion : Object
    {
    }

    public sealed partial class AnimationEvent
    {
    }

    public sealed partial class Animation : Behaviour
    {
        float started = float.NegativeInfinity;

        public AnimationClip clip { get; set; }

        public bool Play()
        {
            if (clip == null) return false;
            started = Time.time;
            return true;
        }
    }
}
