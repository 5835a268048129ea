/*
 * Clips are loaded from Resources by name each time and played on an AudioSource, either as a
 * one-shot at a given volume or as the source's own clip with volume and loop set. Callers pass a
 * transform, an existing source, or a group of names from which one is picked at random.
 */
using UnityEngine;

// Game sounds by name, loaded from Resources and played on the given source or object.
public static class SoundBank_Game
{
	public const string GAME_TICKEYPOP = "GAME_TICKEYPOP";
	public const string GAME_COINBANKED = "GAME_COINBANKED";
	public static readonly string[] GroupGameLeft = { "GAME_STEP_LEFT_1", "GAME_STEP_LEFT_2" };
	public static readonly string[] GroupGameRight = { "GAME_STEP_RIGHT_1", "GAME_STEP_RIGHT_2" };

	public static void PlaySound(string soundName)
	{
		PlaySound(soundName, null, false, false, 0);
	}

	public static void PlaySound(string soundName, Transform at, bool oneShot, bool loop, int priority)
	{
		// With no transform, a new GameObject named after the sound is created to carry the
		// source.
		GameObject go = at != null ? at.gameObject : new GameObject(soundName);
		AudioSource source = go.GetComponent<AudioSource>();
		if (source == null)
		{
			source = go.AddComponent<AudioSource>();
		}
		Play(source, soundName, 1f, oneShot, loop);
	}

	public static void PlaySound_UI(string soundName, bool oneShot, bool loop, float volume, AudioSource source)
	{
		if (source == null)
		{
			PlaySound(soundName, null, oneShot, loop, 0);
			return;
		}
		Play(source, soundName, volume, oneShot, loop);
	}

	public static void PlayRandomSoundInGroup(string[] group, AudioSource source, float minVolume, float maxVolume, bool loop)
	{
		// Integer Random.Range excludes group.Length, so any name can be picked; it plays as a
		// one-shot unless loop is set.
		Play(source, group[Random.Range(0, group.Length)], Random.Range(minVolume, maxVolume), true, loop);
	}

	private static void Play(AudioSource source, string soundName, float volume, bool oneShot, bool loop)
	{
		AudioClip clip = Resources.Load<AudioClip>(soundName);
		// A one-shot needs loop off; a looping request always replaces the source's clip instead.
		if (oneShot && !loop)
		{
			source.PlayOneShot(clip, volume);
			return;
		}
		source.clip = clip;
		source.volume = volume;
		source.loop = loop;
		source.Play();
	}
}
