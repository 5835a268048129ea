// Stand-in for the Playgama bridge (web platforms' SDK): its game-state messages are written with Debug.Log.
using UnityEngine;

public static partial class PlaygamaBridge
{
    public static void GameReady() => Debug.Log("[Playgama] game ready");

    public static void GameplayStart() => Debug.Log("[Playgama] gameplay start");
}
