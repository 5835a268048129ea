using Prirarix.Base;
using UnityEngine;

/// <summary>
/// Asset that groups the audio effect clip sets.
/// </summary>
[System.Serializable]
public class AudioBaseAsset : ScriptableObject
{
    public AudioEffectClips[] effectClips;
}
