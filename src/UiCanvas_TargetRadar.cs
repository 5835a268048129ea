using UnityEngine;

/// <summary>
/// Canvas of the target radar, held by LevelController.
/// </summary>
public partial class UiCanvas_TargetRadar : MonoBehaviour
{
}
