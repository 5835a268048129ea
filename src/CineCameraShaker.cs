/*
 * Get finds the shaker on CameraController's main camera, or adds one there, and caches it.
 * ShakeOnce replaces any running shake and restarts its clock. Each LateUpdate first takes back
 * the offset of the last frame, so offsets never pile up and other movement of the camera is kept.
 * It then applies a new offset until elapsed reaches duration; with a duration of zero, no offset
 * is applied at all.
 */
using UnityEngine;

/// <summary>
/// Shakes the main camera: one shake at a time offsets the camera's local position, oscillating at the
/// given frequency and fading out over the duration (a higher sharpness fades faster).
/// </summary>
public partial class CineCameraShaker : MonoBehaviour
{
    private const float OffsetPerPower = 0.02f;
    private const float CyclesPerFrequency = 10f;
    private static CineCameraShaker instance;

    private float duration;
    private float elapsed;
    private float power;
    private float frequency;
    private float sharpness;
    private Vector3 appliedOffset;

    public static CineCameraShaker Get()
    {
        if (instance == null)
        {
            GameObject cameraObject = CameraController.instance.mainCamera.gameObject;
            instance = cameraObject.GetComponent<CineCameraShaker>();
            if (instance == null)
                instance = cameraObject.AddComponent<CineCameraShaker>();
        }
        return instance;
    }

    public void ShakeOnce(float duration, float power, float frequency, float sharpness)
    {
        this.duration = duration;
        this.power = power;
        this.frequency = frequency;
        this.sharpness = sharpness;
        elapsed = 0f;
    }

    void LateUpdate()
    {
        transform.localPosition -= appliedOffset;
        appliedOffset = Vector3.zero;
        if (elapsed >= duration)
            return;
        elapsed += Time.deltaTime;
        // With sharpness 8 the exponent is 1, so the fade is linear: halfway through the duration
        // the offset is 0.5 of power * 0.02.
        float fade = Mathf.Pow(1f - Mathf.Clamp01(elapsed / duration), sharpness / 8f);
        float phase = elapsed * frequency * CyclesPerFrequency * 2f * Mathf.PI;
        appliedOffset = new Vector3(Mathf.Sin(phase), Mathf.Cos(phase * 1.7f), 0f) * (power * OffsetPerPower * fade);
        transform.localPosition += appliedOffset;
    }
}
