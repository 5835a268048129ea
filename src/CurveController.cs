/*
 * Static shader property IDs cover two horizontal and two vertical curve segments (start, length
 * and strength for each), constant horizontal and vertical strengths, fog offset, density and
 * colour, and a view point. Inspector fields hold the curve ranges and vertical strengths, the fog
 * override values and grouped curve settings. CurveSettings bundles gap, length and strength
 * ranges into one serializable object that ChangeCurveSettings accepts. A static Instance, a
 * static edit-mode flag and a static listener flag are shared by every component of this type.
 */
using System;
using UnityEngine;

public class CurveController : MonoBehaviour
{
    private static readonly int ShaderId_ConstantHCurveStrength;
    private static readonly int ShaderId_ConstantVCurveStrength;
    private static readonly int ShaderId_Curve1Start;
    private static readonly int ShaderId_Curve1Length;
    private static readonly int ShaderId_Curve1Strength;
    private static readonly int ShaderId_Curve2Start;
    private static readonly int ShaderId_Curve2Length;
    private static readonly int ShaderId_Curve2Strength;
    private static readonly int ShaderId_VCurve1Start;
    private static readonly int ShaderId_VCurve1Length;
    private static readonly int ShaderId_VCurve1Strength;
    private static readonly int ShaderId_VCurve2Start;
    private static readonly int ShaderId_VCurve2Length;
    private static readonly int ShaderId_VCurve2Strength;
    private static readonly int ShaderId_FogOffset;
    private static readonly int ShaderId_FogDensity;
    private static readonly int ShaderId_FogColor;
    private static readonly int ShaderId_ViewPoint;
    private static bool listenerRegistered;
    private CurveSettings Settings;
    public static CurveController Instance;
    public static bool EditorEditModeEnabled;
    /// <summary>
    /// MinMax limits both ends of the range to -10000..10000, and HideInInspector keeps the field
    /// out of Unity's default inspector even though it is public and serialized.
    /// </summary>
    [MinMax(-10000, 10000)] [HideInInspector]
    public RangedInt HCurve1Range;
    [MinMax(-10000, 10000)] [HideInInspector]
    public RangedInt HCurve2Range;
    [MinMax(-10000, 10000)] [HideInInspector]
    public RangedInt VCurve1Range;
    [HideInInspector] public float VCurve1Strength;
    [MinMax(-10000, 10000)] [HideInInspector]
    public RangedInt VCurve2Range;
    [HideInInspector] public float VCurve2Strength;
    [Tooltip("Use this value to tweak the shader values as you see fit in your own scripts!")]
    public float AnimateCurveAdd;
    public bool OverrideFogSettings;
    public Color OverrideFogColor;
    public float OverrideFogDensity;
    public float OverrideFogOffset;
    /// <summary>
    /// NonSerialized keeps this public value out of scene and prefab data, so it starts at 0
    /// whenever the object loads.
    /// </summary>
    [NonSerialized] public float CurveStrength;
    public GroupCurveSettings[] GroupCurves2;
    public bool KeepCurveOnPause;
    public bool KeepFogOnPause;
    public bool editorSetCurves;

    private void Awake()
    {
    }

    public void Update()
    {
    }

    public static void SetEditorEditModeKeyword(bool enabled)
    {
    }

    public void ChangeCurveSettings(CurveSettings settings)
    {
    }

    /// <summary>
    /// Callers that pass only enable and color get an offset of 80 and a density of 0.06.
    /// </summary>
    public void SetOverrideFogSettings(bool enable, Color color, float offset = 80, float density = 0.06f)
    {
    }

    private void CheckCurves()
    {
    }

    private void UpdateGlobal()
    {
    }

    public static void Reset()
    {
    }

    public float GetYDeviation()
    {
        return default(float);
    }

    private float GetYDeviation(RangedInt curve, float curveStrength, float zPosition)
    {
        return default(float);
    }

    public float GetXDeviation()
    {
        return default(float);
    }

    private float GetXDeviation(RangedInt curve, float curveStrength, float zPosition)
    {
        return default(float);
    }

    /// <summary>
    /// Serializable lets the inspector edit an instance and store it with the owning object. The
    /// ranges bound curve length to 10..2000 and keep vertical gaps, lengths and strengths
    /// non-negative.
    /// </summary>
    [Serializable]
    public class CurveSettings
    {
        [MinMax(-1000, 1000)] [HideInInspector]
        public RangedInt CurveGap;
        [MinMax(10, 2000)] [HideInInspector]
        public RangedInt CurveLength;
        public float ConstantVCurveStrength;
        public float ConstantHCurveStrength;
        public bool RandomizeVerticalCurve;
        [MinMax(0, 10000)] [HideInInspector]
        public RangedInt VerticalCurveGap;
        [MinMax(0, 10000)] [HideInInspector]
        public RangedInt VerticalCurveLength;
        [MinMax(0f, 10f)] [HideInInspector]
        public RangedFloat VerticalCurveStrengthRange;
        [HideInInspector] public float HCurve1Strength;
        [HideInInspector] public float HCurve2Strength;
    }

    /// <summary>
    /// Each entry pairs a group curve value with a child spacing and an AnimationCurve, and
    /// GroupCurves2 holds an array of them.
    /// </summary>
    [Serializable]
    public struct GroupCurveSettings
    {
        public Enums.GroupCurve groupCurve;
        public float ChildSpacing;
        public AnimationCurve curve;
    }
}
