using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the run's particle effects: one instance per Particle, made from its prefab on first use and kept
/// for reuse after it is released.
/// </summary>
public class ParticleManager : MonoBehaviour
{
    public enum Particle
    {
        BOOST_EXPLOSION,
        BOOST_SPEEDLINE,
        BOOST_COLLECT,
        DOUBLE_CANDY,
        MAGNET_EXPLOSION,
        MAGNET
    }

    public struct SpeedRange
    {
        public bool relative;
        public float min, max, minEnd, maxEnd;
    }

    public static ParticleManager Instance;

    /// <summary>
    /// Indexed by Particle.
    /// </summary>
    public ParticleSystem[] prefabs;
    readonly Dictionary<Particle, ParticleSystem> instances = new Dictionary<Particle, ParticleSystem>();
    public readonly Dictionary<Particle, SpeedRange> speedRanges = new Dictionary<Particle, SpeedRange>();

    void Awake()
    {
        Instance = this;
    }

    public ParticleSystem PlayParticle(Particle particle, Vector3 position, Quaternion rotation, Transform parent = null)
    {
        if (!instances.TryGetValue(particle, out ParticleSystem instance) || instance == null)
        {
            instance = Instantiate(prefabs[(int)particle]);
            instances[particle] = instance;
        }
        instance.transform.SetParent(parent);
        instance.transform.SetPositionAndRotation(position, rotation);
        instance.gameObject.SetActive(true);
        instance.Play();
        return instance;
    }

    public void ReleaseParticle(Particle particle)
    {
        if (instances.TryGetValue(particle, out ParticleSystem instance) && instance != null)
        {
            instance.Stop();
            instance.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Speed range the particle's particles start and end with.
    /// </summary>
    public void SetMinMaxParticleSpeed(Particle particle, bool relative, float min, float max, float minEnd, float maxEnd)
    {
        speedRanges[particle] = new SpeedRange { relative = relative, min = min, max = max, minEnd = minEnd, maxEnd = maxEnd };
    }
}
