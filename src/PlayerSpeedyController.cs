using UnityEngine;

/// <summary>
/// Controller of the racing character the player runs.
/// </summary>
public partial class PlayerSpeedyController : MonoBehaviour
{
}
