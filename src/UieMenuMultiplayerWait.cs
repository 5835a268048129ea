using UnityEngine;

/// <summary>
/// The wait menu shown while multiplayer ghost data downloads.
/// </summary>
public partial class UieMenuMultiplayerWait : MonoBehaviour
{
    [System.NonSerialized] public int downloadMaxDatas;
    [System.NonSerialized] public bool isEntered;

    private void OnEnable()
    {
        isEntered = true;
    }

    private void OnDisable()
    {
        isEntered = false;
    }
}
