using UnityEngine;

// A music player: its source, and crossfades between the music and the crossfade song.
public class GM_MusicPlayer : MonoBehaviour
{
	public enum CrossfadeDestination
	{
		MUSIC,
		CROSSFADE_SONG,
	}

	public AudioSource Source;
	public GameObject SourceObj;
	public AudioClip music;
	public AudioClip crossfadeSong;
	public CrossfadeDestination destination;

	public void EasyCrossFadeToCrossFadeSong(float startTime, float fadeOutTime, float fadeInTime, CrossfadeDestination destination, bool loop, bool restart)
	{
		this.destination = destination;
		Source.clip = destination == CrossfadeDestination.MUSIC ? music : crossfadeSong;
		Source.loop = loop;
		if (restart || !Source.isPlaying)
		{
			Source.Play();
		}
	}
}
