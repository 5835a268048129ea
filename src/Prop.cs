using UnityEngine;
#pragma warning disable 0649

/// <summary>
/// Represents single prop.
/// Used to dynamically shuffle the world.
/// </summary>
public class Prop : MonoBehaviour
{
    public Transform Shadow;
    public Renderer RandomizeColorRenderer;
    [Tooltip("Disable optimization - don't skip instantiating X number of coins if we're near a column for optimization purposes. For example, the 3 vertical donuts should always be instantiated for the player because they appeal to the player to avoid if avoidable. While the single 15x score donut can be missed because it is closer to the edge and avoiding it can also mean the player is avoiding a column of coins along with it.")]
    public bool CannotOptimizeInstantiate;

    public void Init(ref BlockInfo.Prop propData)
    {
        // The template places the prop on its block and says whether it casts a shadow.
        transform.localPosition = propData.LocalPosition;
        transform.localEulerAngles = propData.LocalRotation;
        transform.localScale = propData.LocalScale;
        if (Shadow != null)
            Shadow.gameObject.SetActive(!propData.DisableShadow);
    }

    /// <summary>
    /// Always returns false, so no prop is skipped, whether or not CannotOptimizeInstantiate is
    /// set.
    /// </summary>
    public bool CanSkipInstantiate()
    {
        return false;
    }
}
