/*
 * Base for characters, holding player data that is kept out of serialization.
 */
using UnityEngine;

public abstract class CharacterBase : MonoBehaviour
{
    [System.NonSerialized] public Prirarix.Unet.PlayerData myPlayerData;

}
