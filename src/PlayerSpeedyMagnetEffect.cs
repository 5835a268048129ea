using UnityEngine;

/// <summary>
/// A racer's magnet effect.
/// </summary>
public partial class PlayerSpeedyMagnetEffect : MonoBehaviour
{
}
