using UnityEngine;

/// <summary>
/// The present bag a racer carries.
/// </summary>
public partial class PlayerSpeedyPresentBag : MonoBehaviour
{
}
