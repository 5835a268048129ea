/*
 * Shrinks a projected blob shadow as its Target rises above it, easing the scale a little each
 * frame.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;

public class ShadowController : MonoBehaviour
{
    public float ZeroScaleHeight;
    public float ScaleSmoothing;

    [System.NonSerialized] public Transform Target;
    [System.NonSerialized] public Transform myTransform;
    [System.NonSerialized] public Vector3 customScale;

    [System.NonSerialized] Material ShadowMaterial;
    [System.NonSerialized] Vector3 OriginalScale;
    [System.NonSerialized] Color OriginalColor;
    [System.NonSerialized] float OriginalAlpha;
    [System.NonSerialized] int ColorId;

    void Awake()
    {
        if (myTransform == null)
        {
            myTransform = transform;
        }
        OriginalScale = myTransform.localScale;
    }

    private void OnEnable()
    {
        // The base scale is the diameter of controllers[1] on all three axes, sent to the
        // projector material with a fixed base color.
        customScale = Vector3.one * GetComponent<VerletController>().controllers[1].radius * 2;
        GetComponent<Projector>().material.SetVector("customScale", customScale);
        GetComponent<Projector>().material.SetColor("_BaseColor", new Color(0.57f, 0.5f, 0.33f));
    }

    void LateUpdate()
    {
        float dist = Target.position.y - myTransform.position.y;
        float lerpTarget = (dist / ZeroScaleHeight);
        // Vector3.Lerp clamps t to 0..1. Example: with ZeroScaleHeight 4, a 1-unit rise gives 75%
        // of customScale, a rise of 4 or more gives zero, and a Target below the shadow keeps full
        // size.
        Vector3 newScale = Vector3.Lerp(customScale, Vector3.zero, lerpTarget);
        myTransform.localScale = Vector3.Lerp(myTransform.localScale, newScale, Time.deltaTime * ScaleSmoothing);
    }
}
