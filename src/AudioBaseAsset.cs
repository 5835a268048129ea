/*
 * Asset holding audio effect clips plus replacement name lists, each keyed by an integer source
 * clip.
 */
using System.Collections.Generic;
using Prirarix.Base;
using UnityEngine;

[System.Serializable]
public class AudioBaseAsset : ScriptableObject
{
    public AudioEffectClips[] effectClips;
    public List<ClipReplacement> audioClipReplacements = new List<ClipReplacement>();

    [System.Serializable]
    public class ClipReplacement
    {
        public int srcClip;
        public List<string> replacements = new List<string>();
    }
}
