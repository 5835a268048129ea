using UnityEngine;

/// <summary>
/// The jetpack a racer carries.
/// </summary>
public partial class PlayerSpeedyJetpack : MonoBehaviour
{
}
