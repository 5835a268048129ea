/*
 * Keeps light state as paired current and target fields for color, intensity and rotation, with
 * separate pairs for ambient color and intensity.
 */
using System;
using UnityEngine;

public class LightValueLerpBase : MonoBehaviour
{
    public static LightValueLerpBase _instance;

    [Header("使用するなら、以下はコメントアウトして再利用")]
    public Light mainLight;

    [Header("Used by Training Room duck car. Doesnt update when not on.")]
    public bool noLightChanges;

    public float transitionDuration;

    /// <summary>
    /// Time counted so far against transitionDuration.
    /// </summary>
    private float elapsed;

    private Color targetColor;

    private Color currentColor;

    private float targetIntensity;

    private float currentIntensity;

    private Quaternion targetRotation;

    private Quaternion currentRotation;

    private Color ambientTargetColor;

    private Color ambientCurrentColor;

    private float ambientTargetIntensity;

    private float ambientCurrentIntensity;

    /// <summary>
    /// NonSerialized, so Unity neither saves nor shows it; code must assign it at runtime.
    /// </summary>
    [NonSerialized]
    public Transform myTransform;

    [NonSerialized]
    public Transform lightTransform;
}
