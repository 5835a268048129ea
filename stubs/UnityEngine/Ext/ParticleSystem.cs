// Stand-in for UnityEngine (headless): ParticleSystem (play state, main module data and particle count kept; nothing simulated or drawn).
namespace UnityEngine
{
    public sealed partial class ParticleSystem : Component
    {
        [NoCopy] float playedAt = float.NaN;
        float duration = 5f;
        bool looping = true, unscaled;

        public int particleCount { get; private set; }

        public MainModule main => new MainModule(this);

        float Now => unscaled ? Time.unscaledTime : Time.time;

        public bool isPlaying => !float.IsNaN(playedAt) && gameObject.activeInHierarchy && (looping || Now - playedAt < duration);

        public void Play() => Play(true);
        public void Play(bool withChildren)
        {
            if (!isPlaying) playedAt = Now;
            if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) if (p != this) p.Play(false);
        }

        public void Stop() => Stop(true);
        public void Stop(bool withChildren)
        {
            playedAt = float.NaN;
            if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) if (p != this) p.Stop(false);
        }

        /// <summary>
        /// Emitted particles are only counted and never expire, so particleCount keeps rising until
        /// Clear, whereas in Unity each particle dies after its lifetime.
        /// </summary>
        public void Emit(int count) => particleCount += count;

        internal override string HostDescribe() => isPlaying ? (particleCount > 0 ? "playing particles=" + particleCount : "playing") : particleCount > 0 ? "particles=" + particleCount : null;

        public void Clear() => Clear(true);
        public void Clear(bool withChildren)
        {
            particleCount = 0;
            if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) if (p != this) p.Clear(false);
        }

        public partial struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public float duration { get => ps.duration; set => ps.duration = value; }
            public bool loop { get => ps.looping; set => ps.looping = value; }
            public bool useUnscaledTime { get => ps.unscaled; set => ps.unscaled = value; }
        }
    }
}
