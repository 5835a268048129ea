// Stand-in for UnityEngine (headless): Animator (parameters, current state and layer weights kept; no clips are played), AnimatorStateInfo, controllers.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public partial class Animator : Behaviour
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();
        readonly Dictionary<int, float> floatSpeeds = new Dictionary<int, float>();
        readonly Dictionary<int, int> ints = new Dictionary<int, int>();
        readonly Dictionary<int, bool> bools = new Dictionary<int, bool>();
        readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();
        readonly Dictionary<int, State> states = new Dictionary<int, State>();
        float animSpeed = 1f;

        sealed class State
        {
            public int shortHash, fullHash;
            public string name;
            public float time, stamp;
        }

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public Avatar avatar { get; set; }
        public bool keepAnimatorStateOnDisable { get; set; }

        public float speed
        {
            get => animSpeed;
            set { foreach (State s in states.Values) Advance(s); animSpeed = value; }
        }

        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in Encoding.UTF8.GetBytes(name ?? ""))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            return (int)~crc;
        }

        public void SetFloat(string name, float value) => SetFloat(StringToHash(name), value);
        public void SetFloat(int id, float value) { floats[id] = value; floatSpeeds.Remove(id); }
        public void SetFloat(string name, float value, float dampTime, float deltaTime) => SetFloat(StringToHash(name), value, dampTime, deltaTime);
        public void SetFloat(int id, float value, float dampTime, float deltaTime)
        {
            float current = GetFloat(id);
            if (dampTime <= 0f) { SetFloat(id, value); return; }
            floatSpeeds.TryGetValue(id, out float velocity);
            float omega = 2f / dampTime, x = omega * deltaTime;
            float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
            float change = current - value, temp = (velocity + omega * change) * deltaTime;
            floatSpeeds[id] = (velocity - omega * temp) * exp;
            floats[id] = value + (change + temp) * exp;
        }
        public float GetFloat(string name) => GetFloat(StringToHash(name));
        public float GetFloat(int id) => floats.TryGetValue(id, out float v) ? v : 0f;

        public void SetInteger(string name, int value) => SetInteger(StringToHash(name), value);
        public void SetInteger(int id, int value) => ints[id] = value;

        public void SetBool(string name, bool value) => SetBool(StringToHash(name), value);
        public void SetBool(int id, bool value) => bools[id] = value;

        public void SetTrigger(string name) => SetTrigger(StringToHash(name));
        /// <summary>
        /// A trigger stays set until ResetTrigger, since no transition consumes it here as Unity's
        /// would.
        /// </summary>
        public void SetTrigger(int id) => bools[id] = true;
        public void ResetTrigger(int id) => bools[id] = false;

        public int layerCount
        {
            get
            {
                // Layer count here is one more than the highest layer ever weighted or played;
                // Unity takes it from the controller's layers.
                int n = 1;
                foreach (int l in layerWeights.Keys) n = Math.Max(n, l + 1);
                foreach (int l in states.Keys) n = Math.Max(n, l + 1);
                return n;
            }
        }

        /// <summary>
        /// Only the name Base Layer is known here, giving 0; Unity finds any layer of the
        /// controller by name and gives -1 only for names it lacks.
        /// </summary>
        public int GetLayerIndex(string layerName) => layerName == "Base Layer" ? 0 : -1;
        public void SetLayerWeight(int layerIndex, float weight) => layerWeights[layerIndex] = layerIndex == 0 ? 1f : weight;

        /// <summary>
        /// Any state name is entered, even one the controller lacks; Unity logs a warning and keeps
        /// the current state.
        /// </summary>
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) => Enter(stateName, StringToHash(stateName), layer, normalizedTime);
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) => Enter(null, stateNameHash, layer, normalizedTime);
        /// <summary>
        /// The state is entered at once from its start; duration and offset are ignored, so there
        /// is no blend as in Unity.
        /// </summary>
        public void CrossFadeInFixedTime(int stateHashName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f) => Play(stateHashName, layer, 0f);

        void Enter(string name, int hash, int layer, float normalizedTime)
        {
            if (layer < 0) layer = 0;
            if (hash == 0 && name == null)
            {
                if (states.TryGetValue(layer, out State cur) && !float.IsNegativeInfinity(normalizedTime)) { cur.stamp = Time.time; cur.time = normalizedTime * ClipLength(cur); }
                return;
            }
            string shortName = name == null ? null : name.Substring(name.LastIndexOf('.') + 1);
            State s = states.TryGetValue(layer, out State old) && old.fullHash == hash || old != null && old.shortHash == hash ? old : null;
            if (s == null || !float.IsNegativeInfinity(normalizedTime))
            {
                s = new State
                {
                    name = shortName,
                    shortHash = shortName != null ? StringToHash(shortName) : hash,
                    fullHash = name != null && name.Contains(".") ? hash : layer == 0 && shortName != null ? StringToHash("Base Layer." + shortName) : hash,
                };
                states[layer] = s;
                s.stamp = Time.time;
                s.time = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime * ClipLength(s);
            }
        }

        void Advance(State s)
        {
            float now = Time.time;
            if (isActiveAndEnabled) s.time += (now - s.stamp) * animSpeed;
            s.stamp = now;
        }

        float ClipLength(State s)
        {
            if (runtimeAnimatorController != null && s.name != null)
                foreach (AnimationClip clip in runtimeAnimatorController.animationClips)
                    if (clip != null && clip.name == s.name && clip.length > 0f) return clip.length;
            return 1f;
        }

        public void Update(float deltaTime)
        {
            foreach (State s in states.Values) { Advance(s); s.time += deltaTime * animSpeed; }
        }

        public void Rebind()
        {
            floats.Clear(); floatSpeeds.Clear(); ints.Clear(); bools.Clear(); states.Clear(); layerWeights.Clear();
        }

        void OnDisable()
        {
            if (!keepAnimatorStateOnDisable) Rebind();
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            if (!states.TryGetValue(layerIndex, out State s)) return default;
            Advance(s);
            float length = ClipLength(s);
            return new AnimatorStateInfo(s.shortHash, s.fullHash, s.time / length, length);
        }
    }

    public partial struct AnimatorStateInfo
    {
        readonly int shortHash, fullHash;
        readonly float normalized, len;

        internal AnimatorStateInfo(int shortHash, int fullHash, float normalizedTime, float length)
        {
            this.shortHash = shortHash; this.fullHash = fullHash; normalized = normalizedTime; len = length;
        }

        public float normalizedTime => normalized;
        public float length => len;
        /// <summary>
        /// No state carries a tag here, so this is always false; Unity compares the current state's
        /// tag.
        /// </summary>
        public bool IsTag(string tag) => false;
    }

    public enum AnimatorUpdateMode
    {
        Normal,
        AnimatePhysics,
        UnscaledTime,
    }

    public partial class RuntimeAnimatorController : Object
    {
        public virtual AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public partial class Avatar : Object
    {
    }

    public abstract partial class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }
}
