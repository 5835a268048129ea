using System.Collections.Generic;
using Il2CppDummyDll;
using Prirarix.Base;
using MEC;
using UnityEngine;
using UnityEngine.Audio;

[Token(Token = "0x2000043")]
public class AudioSystem : MonoBehaviour {
    [SerializeField] private AudioSource musicSource;
    [SerializeField] private Transform effectSourcesParent;
    [SerializeField] private AudioMixer mixer;
    public float fadeTime;
    private AudioSource[] effectSources;
    public AudioSource CoinEffectSource;
    /// <summary>
    /// Not serialized, so Unity never saves a running coroutine handle with the scene.
    /// </summary>
    [System.NonSerialized] public MEC.CoroutineHandle BGMusicHandle;
    [System.NonSerialized] public MEC.CoroutineHandle LoopingSoundLoadHandle;
    private bool effectSoundsEnabled;
    private int currentEffectSourceIndex;
    private float soundEffectDelay;
    private BackgroundMusic loadedOrLoadingMusicClip;
    private AudioEffectClips previousEffectClip;

    private bool changingMusic;
    private float fadeTimePassed;
    private int effectSourcesCount;
    private float targetVolume;

    private float currentLowPassFilterFreq;

    private float CoinPitch;

    private float LastCoinPicked;

    private int CoinSoundIndex;

    private AudioSource loopingEffectSound;
    /// <summary>
    /// Sixteen coin clips, so CoinSoundIndex must stay within 0 to 15.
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

    /// <summary>
    /// Only this class assigns the instance; overrideInstance is the way to replace it from
    /// outside.
    /// </summary>
    public static AudioSystem instance { get; private set; }

    void Awake()
    {
        instance = this;
    }

    void Start()
    {

    }

    private void Update()
    {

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
    }

    public void playCoinCollecting()
    {
    }

    public void playEffectClip(AudioEffectClips clip, bool force, float customVolume, bool randomPitch)
    {
    }

    /// <summary>
    /// fadeOverrideTime defaults to -1, below any real fade length, which marks that no override
    /// was given.
    /// </summary>
    public void playBackgroundMusic(BackgroundMusic music, float fadeOverrideTime = -1f, string extension = ".wav")
    {
    }

    /// <summary>
    /// MEC coroutine: it runs through Timing, so its handle is stopped through MEC rather than
    /// through StopCoroutine.
    /// </summary>
    private IEnumerator<float> LoadAndPlayMusic(BackgroundMusic music, float fadeStep, string extension = ".wav")
    {
        yield break;
    }

    public void stopBackgroundMusic()
    {
    }

    public void enableMusic(bool enable, float fadeOverrideTime = -1f, string extension = ".wav")
    {
    }

    public void enabledSounds(bool enable)
    {
    }

    public bool setMusicOnOff()
    {
        return true;
    }
    public bool setSoundsOnOff()
    {
        return true;
    }

    #region PauseSounds

    public void pauseSounds()
    {
    }

    public void unpauseSounds()
    {
    }

    public void StopAllEffectSources()
    {

    }

    #endregion

    #region LoopingSoundEffect

    /// <summary>
    /// musicVolumeMultiplier defaults to 1 and muffleMusic to false, so the music is left as it is
    /// unless the caller asks.
    /// </summary>
    public bool CreateLoopingEffectSound(AudioEffectLoopingClips sound, float soundStartingVolumeMultipler, float musicVolumeMultiplier = 1f, bool muffleMusic = false, float startingMuffleFreq = 0f)
    {
        return true;
    }

    private IEnumerator<float> LoadLoopingEffectSound(AudioEffectLoopingClips sound, float soundStartingVolumeMultipler, float musicVolumeMultiplier = 1f, bool muffleMusic = false, float startingMuffleFreq = 0f)
    {
        yield break;
    }

    /// <summary>
    /// The 22000 Hz default is above the range of human hearing (about 20 kHz), so a low-pass at
    /// that frequency leaves the sound effectively unmuffled.
    /// </summary>
    public void SetLoopingSoundVolume(float targetVolumeMultipler, float muffleMultiplier = -1f, float muffleTargetFreq = 22000f)
    {

    }

    public void ClearLoopingEffectSound()
    {
    }

    #endregion
}
