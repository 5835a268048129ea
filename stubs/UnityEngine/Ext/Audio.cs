// Stand-in for UnityEngine (headless): AudioSource, AudioClip, AudioListener (settings and play state kept, nothing is heard).
namespace UnityEngine
{
    public sealed partial class AudioClip : Object
    {
        public float length { get; set; }
    }

    public sealed partial class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public sealed partial class AudioSource : Behaviour
    {
        [NoCopy] float playedFrom = float.NaN, startAt, pausedAt = float.NaN;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }

        float Elapsed => float.IsNaN(playedFrom) ? 0f : ((float.IsNaN(pausedAt) ? Time.unscaledTime : pausedAt) - playedFrom) * Mathf.Abs(pitch);

        public bool isPlaying
        {
            get
            {
                if (float.IsNaN(playedFrom) || !float.IsNaN(pausedAt) || AudioListener.pause || !isActiveAndEnabled || clip == null) return false;
                return loop || Elapsed - startAt < clip.length;
            }
        }

        public float time
        {
            get
            {
                if (clip == null || float.IsNaN(playedFrom)) return 0f;
                float t = Mathf.Max(0f, Elapsed - startAt);
                return clip.length <= 0f ? 0f : loop ? t % clip.length : Mathf.Min(t, clip.length);
            }
            set { if (!float.IsNaN(playedFrom)) { startAt = Elapsed - value; } }
        }

        public void Play() => PlayDelayed(0f);

        public void Stop() { playedFrom = float.NaN; pausedAt = float.NaN; }

        public void PlayDelayed(float delay)
        {
            playedFrom = Time.unscaledTime;
            startAt = delay * Mathf.Abs(pitch);
            pausedAt = float.NaN;
        }

        /// <summary>
        /// This stub's PlayOneShot does nothing and leaves isPlaying, time and the clip untouched,
        /// whereas Unity plays the given clip once at the scaled volume alongside the source.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { }

        // For `show`: playing, played (ended) or stopped, and the clip.
        internal override string HostDescribe() =>
            (isPlaying ? "playing" : float.IsNaN(playedFrom) ? "stopped" : "played") + (clip != null ? " " + clip.name : "");
    }
}
