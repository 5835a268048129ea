// Stand-in for Cinemachine 2: virtual cameras are data; the brain makes the highest-Priority one live and moves its Camera there.
using System;
using UnityEngine;

namespace Cinemachine
{
    public sealed class SaveDuringPlayAttribute : Attribute { }

    public interface ICinemachineCamera
    {
        int Priority { get; set; }
        GameObject VirtualCameraGameObject { get; }
    }

    public partial struct LensSettings
    {
        public float FieldOfView;
    }

    public partial struct CameraState
    {
        public LensSettings Lens;
        public Vector3 RawPosition;
        public Quaternion RawOrientation;
    }

    public static partial class CinemachineCore
    {
        public enum Stage { Body, Aim, Noise, Finalize }
    }

    public abstract partial class CinemachineVirtualCameraBase : MonoBehaviour, ICinemachineCamera
    {
        static int activations;
        internal int activationOrder;
        public int m_Priority = 10;

        public int Priority { get => m_Priority; set => m_Priority = value; }
        public GameObject VirtualCameraGameObject => this == null ? null : gameObject;

        internal virtual LensSettings Lens => new LensSettings { FieldOfView = 60f };

        protected virtual void OnEnable() => activationOrder = ++activations;
    }

    public partial class CinemachineVirtualCamera : CinemachineVirtualCameraBase
    {
        public LensSettings m_Lens = new LensSettings { FieldOfView = 40f };

        internal override LensSettings Lens => m_Lens;
    }

    public abstract partial class CinemachineExtension : MonoBehaviour
    {
        protected abstract void PostPipelineStageCallback(CinemachineVirtualCameraBase vcam, CinemachineCore.Stage stage, ref CameraState state, float deltaTime);

        internal void RunFinalize(CinemachineVirtualCameraBase vcam, ref CameraState state, float deltaTime)
            => PostPipelineStageCallback(vcam, CinemachineCore.Stage.Finalize, ref state, deltaTime);
    }

    public partial class CinemachineImpulseSource : MonoBehaviour
    {
    }

    public partial struct CinemachineBlendDefinition
    {
        public enum Style { Cut, EaseInOut, Linear }
        public Style m_Style;
        public float m_Time;

        public CinemachineBlendDefinition(Style style, float time)
        {
            m_Style = style;
            m_Time = time;
        }

        public float BlendTime => m_Style == Style.Cut ? 0f : m_Time;
    }

    public partial class CinemachineBlenderSettings : ScriptableObject
    {
        public const string kBlendFromAnyCameraLabel = "**ANY CAMERA**";

        [Serializable]
        public struct CustomBlend
        {
            public string m_From;
            public string m_To;
            public CinemachineBlendDefinition m_Blend;
        }

        public CustomBlend[] m_CustomBlends;

        public CinemachineBlendDefinition GetBlendForVirtualCameras(string fromCameraName, string toCameraName, CinemachineBlendDefinition defaultBlend)
        {
            CinemachineBlendDefinition? anyFrom = null, anyTo = null;
            foreach (var b in m_CustomBlends ?? new CustomBlend[0])
            {
                bool from = b.m_From == fromCameraName, to = b.m_To == toCameraName;
                if (from && to) return b.m_Blend;
                if (to && b.m_From == kBlendFromAnyCameraLabel) anyFrom ??= b.m_Blend;
                if (from && b.m_To == kBlendFromAnyCameraLabel) anyTo ??= b.m_Blend;
            }
            return anyFrom ?? anyTo ?? defaultBlend;
        }
    }

    [RequireComponent(typeof(Camera))]
    public partial class CinemachineBrain : MonoBehaviour
    {
        public CinemachineBlendDefinition m_DefaultBlend = new CinemachineBlendDefinition(CinemachineBlendDefinition.Style.EaseInOut, 2f);
        public CinemachineBlenderSettings m_CustomBlends;

        CinemachineVirtualCameraBase live;
        CameraState from;
        float blendTime, blendElapsed;
        CinemachineBlendDefinition.Style blendStyle;

        public bool IsBlending => live != null && blendElapsed < blendTime;

        CinemachineVirtualCameraBase PickLive()
        {
            CinemachineVirtualCameraBase best = null;
            foreach (var v in FindObjectsOfType<CinemachineVirtualCameraBase>())
            {
                if (!v.isActiveAndEnabled) continue;
                if (best == null || v.Priority > best.Priority || (v.Priority == best.Priority && v.activationOrder > best.activationOrder))
                    best = v;
            }
            return best;
        }

        static CameraState StateOf(CinemachineVirtualCameraBase vcam, float deltaTime)
        {
            var state = new CameraState { Lens = vcam.Lens, RawPosition = vcam.transform.position, RawOrientation = vcam.transform.rotation };
            // Only the Finalize stage reaches extensions in this stub, with each enabled extension
            // called once per frame; Cinemachine calls PostPipelineStageCallback after each of the
            // Body, Aim, Noise and Finalize stages, so extensions that act on the other stages do
            // nothing here.
            foreach (var ext in vcam.GetComponents<CinemachineExtension>())
                if (ext.enabled) ext.RunFinalize(vcam, ref state, deltaTime);
            return state;
        }

        CameraState Current(Camera cam) => new CameraState
        {
            Lens = new LensSettings { FieldOfView = cam != null ? cam.fieldOfView : 60f },
            RawPosition = transform.position,
            RawOrientation = transform.rotation
        };

        void LateUpdate()
        {
            Camera cam = GetComponent<Camera>();
            var next = PickLive();
            if (next != live)
            {
                var blend = m_DefaultBlend;
                if (live != null && next != null && m_CustomBlends != null)
                    blend = m_CustomBlends.GetBlendForVirtualCameras(live.name, next.name, m_DefaultBlend);
                blendTime = live == null ? 0f : blend.BlendTime;
                blendStyle = blend.m_Style;
                blendElapsed = 0f;
                from = Current(cam);
                live = next;
            }
            if (live == null) return;
            var state = StateOf(live, Time.deltaTime);
            if (blendElapsed < blendTime)
            {
                blendElapsed += Time.deltaTime;
                float t = Mathf.Clamp01(blendElapsed / blendTime);
                if (blendStyle == CinemachineBlendDefinition.Style.EaseInOut) t = t * t * (3f - 2f * t);
                state.RawPosition = Vector3.Lerp(from.RawPosition, state.RawPosition, t);
                state.RawOrientation = Quaternion.Slerp(from.RawOrientation, state.RawOrientation, t);
                state.Lens.FieldOfView = Mathf.Lerp(from.Lens.FieldOfView, state.Lens.FieldOfView, t);
            }
            transform.position = state.RawPosition;
            transform.rotation = state.RawOrientation;
            if (cam != null) cam.fieldOfView = state.Lens.FieldOfView;
        }
    }
}
