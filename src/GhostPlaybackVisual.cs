using UnityEngine;

/// <summary>
/// How a ghost's playback shows on its body: whether it applies position and rotation, drives the
/// animator, and how the walker moves.
/// </summary>
public partial class GhostPlaybackVisual : MonoBehaviour
{
    public partial class CharacterWalker
    {
        public bool useJetpack;
    }

    public CharacterWalker playbackCharacterWalker = new CharacterWalker();
    [System.NonSerialized] public PlaybackMecanimBridge playbackMecanimBridge = new PlaybackMecanimBridge();
    public bool applyPosition = true;
    public bool applyRotation = true;
    public bool updateMecanim;
}
