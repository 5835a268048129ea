using UnityEngine;

/// <summary>
/// A pooled effect instance that LevelController.PlayEffect positions and plays.
/// </summary>
public partial class EffectPlayer : MonoBehaviour
{
}
