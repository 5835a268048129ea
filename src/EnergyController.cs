using UnityEngine;

/// <summary>
/// Scene component for the run's energy, referenced by LevelController.
/// </summary>
public partial class EnergyController : MonoBehaviour
{
}
