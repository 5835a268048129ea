using UnityEngine;

/// <summary>
/// Who races against the player: how many opponents, their characters, the objects they carry and the
/// ghost playback they share.
/// </summary>
public partial class MultiplayerOpponentSettings
{
    public int characterAmount;
    public int[] opponentCharacters = new int[0];
    public GameObject[] opponentObject = new GameObject[0];
    public GhostPlayback opponentGhostPlayback;
}
