// Stand-in for UnityEngine.Playables (headless): PlayableDirector (play state and time kept on the frame clock; nothing animated), PlayableAsset, PlayableBinding.
using System;
using System.Collections.Generic;

namespace UnityEngine.Playables
{
    public enum PlayState
    {
        Paused,
        Playing,
    }

    public enum DirectorWrapMode
    {
        Hold,
        Loop,
        None,
    }

    public partial struct PlayableBinding
    {
        public static readonly double DefaultDuration = double.PositiveInfinity;
    }

    public abstract partial class PlayableAsset : ScriptableObject
    {
        public virtual double duration => PlayableBinding.DefaultDuration;
    }

    public partial class PlayableDirector : Behaviour
    {
        static readonly List<PlayableDirector> playing = new List<PlayableDirector>();
        [NoCopy] double baseTime;
        [NoCopy] float stamp;

        public PlayableAsset playableAsset { get; set; }
        public DirectorWrapMode extrapolationMode { get; set; } = DirectorWrapMode.Hold;
        [field: NoCopy] public PlayState state { get; private set; } = PlayState.Paused;
        public double duration => playableAsset != null ? playableAsset.duration : 0d;

        public event Action<PlayableDirector> played;
        public event Action<PlayableDirector> stopped;

        public double time
        {
            get
            {
                double t = state == PlayState.Playing ? baseTime + (Time.time - stamp) : baseTime;
                double d = duration;
                if (t < d || double.IsInfinity(d)) return t;
                return extrapolationMode == DirectorWrapMode.Loop && d > 0d ? t % d : extrapolationMode == DirectorWrapMode.Hold ? d : t;
            }
            set { baseTime = value; stamp = Time.time; }
        }

        public void Play(PlayableAsset asset) { playableAsset = asset; Play(); }

        public void Play()
        {
            if (state == PlayState.Playing || playableAsset == null) return;
            stamp = Time.time;
            state = PlayState.Playing;
            if (!playing.Contains(this)) playing.Add(this);
            played?.Invoke(this);
        }

        public void Stop()
        {
            bool wasPlaying = state == PlayState.Playing || baseTime != 0d;
            state = PlayState.Paused;
            baseTime = 0d;
            playing.Remove(this);
            if (wasPlaying) stopped?.Invoke(this);
        }

        internal static void Tick()
        {
            foreach (PlayableDirector d in playing.ToArray())
            {
                if (d == null) { playing.Remove(d); continue; }
                if (d.state == PlayState.Playing && d.extrapolationMode == DirectorWrapMode.None && d.time >= d.duration) d.Stop();
            }
        }
    }
}
