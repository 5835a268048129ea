/*
 * Plays the game's audio through Unity. A single music source swaps tracks by fading out and then
 * in. A pool of effect sources takes turns playing one-shot clips, while a separate coin source
 * steps through a bank of clips. One looping effect can lower the music and low-pass it through a
 * mixer parameter. Awake sets the static instance, and Start gathers the pool and applies the
 * saved sound setting; until then, effect and coin calls return without playing. MEC coroutine
 * handles are killed before each new run, so at most one music fade and one looping-sound load run
 * at a time.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using Prirarix.Base;
using MEC;
using UnityEngine;
using UnityEngine.Audio;

[Token(Token = "0x2000043")]
public partial class AudioSystem : MonoBehaviour {
    [SerializeField] private AudioSource musicSource;
    [SerializeField] private Transform effectSourcesParent;
    [SerializeField] private AudioMixer mixer;
    public float fadeTime;
    private AudioSource[] effectSources;
    public AudioSource CoinEffectSource;
    [System.NonSerialized] public MEC.CoroutineHandle BGMusicHandle;
    [System.NonSerialized] public MEC.CoroutineHandle LoopingSoundLoadHandle;
    private bool effectSoundsEnabled;
    private int currentEffectSourceIndex;
    /// <summary>
    /// Update counts this down in unscaled seconds, and each played effect sets it to 0.05; it
    /// keeps falling below zero, which is harmless because it is only compared with zero.
    /// </summary>
    private float soundEffectDelay;
    private BackgroundMusic loadedOrLoadingMusicClip;
    private AudioEffectClips previousEffectClip;

    private bool changingMusic;
    private float fadeTimePassed;
    private int effectSourcesCount;
    /// <summary>
    /// The music's full volume, read once in Awake from the inspector value; fades climb to it and
    /// muffling scales it.
    /// </summary>
    private float targetVolume;

    private float currentLowPassFilterFreq;

    private float CoinPitch;

    private float LastCoinPicked;

    private int CoinSoundIndex;

    private AudioSource loopingEffectSound;
    /// <summary>
    /// Sixteen clips in playing order; the index stops at the last one, however fast coins keep
    /// coming.
    /// </summary>
    private AudioEffectClips[] CoinSoundBank = {
        AudioEffectClips.CollectCoin1,
        AudioEffectClips.CollectCoin2,
        AudioEffectClips.CollectCoin3,
        AudioEffectClips.CollectCoin4,
        AudioEffectClips.CollectCoin5,
        AudioEffectClips.CollectCoin6,
        AudioEffectClips.CollectCoin7,
        AudioEffectClips.CollectCoin8,
        AudioEffectClips.CollectCoin9,
        AudioEffectClips.CollectCoin10,
        AudioEffectClips.CollectCoin11,
        AudioEffectClips.CollectCoin12,
        AudioEffectClips.CollectCoin13,
        AudioEffectClips.CollectCoin14,
        AudioEffectClips.CollectCoin15,
        AudioEffectClips.CollectCoin16
    };

    public static AudioSystem instance { get; private set; }

    void Awake()
    {
        // Whichever component wakes last becomes the shared instance.
        instance = this;
        // Read before any fade has touched the source, so it holds the configured volume.
        targetVolume = musicSource.volume;
    }

    void Start()
    {
        effectSources = effectSourcesParent.GetComponentsInChildren<AudioSource>();
        effectSourcesCount = effectSources.Length;
        // This also sets effectSoundsEnabled, which stays false until this call.
        enabledSounds(GameSettings.SoundsOn);
    }

    private void Update()
    {
        // Unscaled time keeps the repeat delay running while Time.timeScale is zero.
        soundEffectDelay -= Time.unscaledDeltaTime;
    }

    public void overrideInstance(AudioSystem inst)
    {
        instance = inst;
    }


    // ----PUBLIC FUNCTONS----

    public void ChangeMusicVolume(float newVolume)
    {
    }

    public void ChangeEffectsVolume(float newVolume)
    {
    }

    public void playEffectClip(AudioEffectClips clip, bool force)
    {
        playEffectClip(clip, force, -1f, false);
    }

    // Coins picked within a second of each other climb the coin bank; a pause starts it again.
    public void playCoinCollecting()
    {
        if (!effectSoundsEnabled) return;
        // Example: index 3 and the next coin 0.4 s later gives 4; a gap of 1.2 s resets to 0; at
        // index 15 it stays 15. Time.time is scaled, so the gap stops growing while the game is
        // paused.
        CoinSoundIndex = Time.time - LastCoinPicked < 1f ? Mathf.Min(CoinSoundIndex + 1, CoinSoundBank.Length - 1) : 0;
        LastCoinPicked = Time.time;
        CoinEffectSource.clip = ResLoad.instance.getAudioEffectClip(CoinSoundBank[CoinSoundIndex]);
        CoinEffectSource.Play();
    }

    // The effect sources take turns; the same clip again within the delay plays only when forced.
    public void playEffectClip(AudioEffectClips clip, bool force, float customVolume, bool randomPitch)
    {
        if (!effectSoundsEnabled || effectSourcesCount == 0) return;
        if (!force && clip == previousEffectClip && soundEffectDelay > 0f) return;
        AudioSource source = effectSources[currentEffectSourceIndex];
        // Example with 4 sources: index 3 plays on source 3, then wraps to 0. A clip still playing
        // on the chosen source is cut off.
        currentEffectSourceIndex = (currentEffectSourceIndex + 1) % effectSourcesCount;
        source.clip = ResLoad.instance.getAudioEffectClip(clip);
        // Any negative volume means full volume, while 0 plays silently.
        source.volume = customVolume < 0f ? 1f : customVolume;
        source.pitch = randomPitch ? Random.Range(0.9f, 1.1f) : 1f;
        source.Play();
        previousEffectClip = clip;
        soundEffectDelay = 0.05f;
    }

    public void playBackgroundMusic(BackgroundMusic music, float fadeOverrideTime = -1f, string extension = ".wav")
    {
        // Asking again for the current track while it fades or plays does nothing, but after it
        // has stopped the request restarts it.
        if (music == loadedOrLoadingMusicClip && (changingMusic || musicSource.isPlaying)) return;
        loadedOrLoadingMusicClip = music;
        // With music off, only the track is remembered, so a later enableMusic(true) plays it.
        if (GameSettings.MusicOn) enableMusic(true, fadeOverrideTime, extension);
    }

    private IEnumerator<float> LoadAndPlayMusic(BackgroundMusic music, float fadeStep, string extension = ".wav")
    {
        changingMusic = true;
        // Fading out is skipped when nothing is playing; fadeStep is volume per second.
        while (musicSource.isPlaying && musicSource.volume > 0f)
        {
            musicSource.volume -= fadeStep * Timing.DeltaTime;
            yield return Timing.WaitForOneFrame;
        }
        musicSource.clip = ResLoad.instance.getAudioMusicClip(music);
        musicSource.loop = true;
        musicSource.volume = 0f;
        musicSource.Play();
        // Min keeps the fade from overshooting; with the float.MaxValue step from enableMusic, the
        // first frame reaches full volume.
        while (musicSource.volume < targetVolume)
        {
            musicSource.volume = Mathf.Min(targetVolume, musicSource.volume + fadeStep * Timing.DeltaTime);
            yield return Timing.WaitForOneFrame;
        }
        // Cleared only when the fade-in finishes here, or by stopBackgroundMusic or enableMusic.
        changingMusic = false;
    }

    public void stopBackgroundMusic()
    {
        Timing.KillCoroutines(BGMusicHandle);
        musicSource.Stop();
        // Resetting to None means that turning music on again plays nothing until a track is
        // requested.
        loadedOrLoadingMusicClip = BackgroundMusic.None;
        changingMusic = false;
    }

    // Off stops the music; on (again) plays the music last asked for, fading over fadeTime unless overridden.
    public void enableMusic(bool enable, float fadeOverrideTime = -1f, string extension = ".wav")
    {
        GameSettings.MusicOn = enable;
        // A fade stopped midway leaves the volume where it was, and the new coroutine fades out
        // from there.
        Timing.KillCoroutines(BGMusicHandle);
        changingMusic = false;
        if (!enable)
        {
            musicSource.Stop();
        }
        else if (loadedOrLoadingMusicClip != BackgroundMusic.None)
        {
            float fade = fadeOverrideTime >= 0f ? fadeOverrideTime : fadeTime;
            // The step gives each half of the fade about fade seconds. For example, targetVolume
            // 0.8 and fade 2 make 0.4 per second, and a fade of 0 switches within a frame. The
            // track restarts from its beginning.
            BGMusicHandle = Timing.RunCoroutine(LoadAndPlayMusic(loadedOrLoadingMusicClip, fade > 0f ? targetVolume / fade : float.MaxValue, extension));
        }
    }

    public void enabledSounds(bool enable)
    {
        GameSettings.SoundsOn = enable;
        effectSoundsEnabled = enable;
        // Music is left untouched; only effects, the coin source and the loop are stopped.
        if (!enable)
        {
            StopAllEffectSources();
            ClearLoopingEffectSound();
        }
    }

    // Flips the music setting and keeps it for the next start; returns whether music is now on.
    public bool setMusicOnOff()
    {
        enableMusic(!GameSettings.MusicOn);
        // Saved under the key "MusicOn", next to the setting itself.
        PlayerPrefs.SetInt("MusicOn", GameSettings.MusicOn ? 1 : 0);
        return GameSettings.MusicOn;
    }
    public bool setSoundsOnOff()
    {
        enabledSounds(!GameSettings.SoundsOn);
        PlayerPrefs.SetInt("SoundsOn", GameSettings.SoundsOn ? 1 : 0);
        return GameSettings.SoundsOn;
    }

    #region PauseSounds

    public void pauseSounds()
    {
        // Pauses every source that does not ignore listener pause, music included.
        AudioListener.pause = true;
    }

    public void unpauseSounds()
    {
        AudioListener.pause = false;
    }

    public void StopAllEffectSources()
    {
        // The pool is still null until Start has run.
        if (effectSources != null)
            foreach (AudioSource source in effectSources)
                source.Stop();
        CoinEffectSource.Stop();
    }

    #endregion

    #region LoopingSoundEffect

    public bool CreateLoopingEffectSound(AudioEffectLoopingClips sound, float soundStartingVolumeMultipler, float musicVolumeMultiplier = 1f, bool muffleMusic = false, float startingMuffleFreq = 0f)
    {
        if (!effectSoundsEnabled) return false;
        // A newer request replaces a pending load, so only the latest sound starts.
        Timing.KillCoroutines(LoopingSoundLoadHandle);
        LoopingSoundLoadHandle = Timing.RunCoroutine(LoadLoopingEffectSound(sound, soundStartingVolumeMultipler, musicVolumeMultiplier, muffleMusic, startingMuffleFreq));
        return true;
    }

    // The loop plays on its own source under the effect sources; the music may be lowered and muffled meanwhile.
    private IEnumerator<float> LoadLoopingEffectSound(AudioEffectLoopingClips sound, float soundStartingVolumeMultipler, float musicVolumeMultiplier = 1f, bool muffleMusic = false, float startingMuffleFreq = 0f)
    {
        // The resource path is "Audio/" plus the enum value's name.
        ResourceRequest request = Resources.LoadAsync("Audio/" + sound, typeof(AudioClip));
        while (!request.isDone)
            yield return Timing.WaitForOneFrame;
        if (loopingEffectSound == null)
        {
            // Made once on first use and reused afterwards. Start has already collected the pool,
            // so this source never joins the effect rotation.
            loopingEffectSound = new GameObject("LoopingEffect").AddComponent<AudioSource>();
            loopingEffectSound.transform.SetParent(effectSourcesParent, false);
        }
        loopingEffectSound.clip = request.asset as AudioClip;
        loopingEffectSound.loop = true;
        loopingEffectSound.volume = soundStartingVolumeMultipler;
        loopingEffectSound.Play();
        // 22000 Hz serves as the unmuffled cutoff. The default music multiplier of 1 sets the
        // music back to full volume.
        SetLoopingSoundVolume(soundStartingVolumeMultipler, musicVolumeMultiplier, muffleMusic ? startingMuffleFreq : 22000f);
    }

    public void SetLoopingSoundVolume(float targetVolumeMultipler, float muffleMultiplier = -1f, float muffleTargetFreq = 22000f)
    {
        if (loopingEffectSound != null) loopingEffectSound.volume = targetVolumeMultipler;
        // A negative multiplier leaves the music volume alone; otherwise, for example, 0.8 × 0.5
        // gives 0.4.
        if (muffleMultiplier >= 0f) musicSource.volume = targetVolume * muffleMultiplier;
        currentLowPassFilterFreq = muffleTargetFreq;
        // The mixer must expose a parameter named "MusicLowPass".
        mixer.SetFloat("MusicLowPass", currentLowPassFilterFreq);
    }

    public void ClearLoopingEffectSound()
    {
        Timing.KillCoroutines(LoopingSoundLoadHandle);
        if (loopingEffectSound != null) loopingEffectSound.Stop();
        // During a fade, the coroutine owns the volume, so it is not reset here.
        if (!changingMusic) musicSource.volume = targetVolume;
        currentLowPassFilterFreq = 22000f;
        mixer.SetFloat("MusicLowPass", currentLowPassFilterFreq);
    }

    #endregion
}
