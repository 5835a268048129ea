/*
 * A gameplay HUD panel that shows the current player's stamina, distance progress, tickets, coins,
 * race timer and race position. Each frame, Update reads the singleton's current player and eases
 * material fill values toward the player's energy, bobs the ticket icons and plays pacing sounds.
 * Other game code pushes changes in through the public Update*, power-up and start-button methods.
 * init caches the two bar materials and resets all counters; show then subscribes power-up events
 * in single player, and closing unsubscribes them. At race end, SlideCandyCounterUI runs
 * RaceEnded, which animates coins to the counter, waits for this panel to close and pushes the
 * game-over panel, while ShowResults pushes that panel straight away.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MEC;
using Pooling;
using Prirarix.Base;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UiCanvas_GamePlay : GUIPanel
{
    public RectTransform RacePosIndicator;
    public TextMeshProUGUI RacePosText;
    /// <summary>
    /// Opponents ahead at the last position update; init sets it to -1 so the first multiplayer
    /// report of 0 or more counts as a change, and the position tween starts from this value.
    /// </summary>
    private int previousOpponentsAheadPlayerCount;
    /// <summary>
    /// Zero means player positions have not been seeded yet; the first position change fills it
    /// with the live player count.
    /// </summary>
    private int runnersCount;

    [Space]
    public Transform PowerUpIndicatorsHolder;
    public RectTransform FlashPanel;

    [Space]
    public GameObject MPOpponentsImageGO;
    public RectTransform MultiplayerTargetHolder;
    public TextMeshProUGUI MultiplayerOpponentsText;
    /// <summary>
    /// Gives the scale of the return tween in UpdateRacePosText and is also that tween's easing
    /// curve.
    /// </summary>
    public AnimationCurve MPPositionChangedCurve;

    [Space]
    public AnimationClip[] FlightAnimationCurves;

    [Space]
    public TextMeshProUGUI RaceTimerText;
    public TextMeshProUGUI CoinCountText;

    [Space]
    public RectTransform ButtonPowerUp;
    public Image StaminaBar;
    public Image StaminaIcon;
    public Color staminaPulseColor;
    public RectTransform ButtonStart;
    public RectTransform RaceTimerIndicator;
    public RectTransform RaceDistanceIndicator;
    public RectTransform TicketIndicator;

    [Space]
    public TextMeshProUGUI FreerunDistanceText;
    public TextMeshProUGUI TicketCountText;
    public Image DistanceBar;
    public RectTransform RewardPopUp;

    /// <summary>
    /// Despite their names, StaminaBarMinValue and StaminaBarMaxValue also serve as free-run
    /// distance bounds: init uses the max as the first FreeRunTarget, and Update uses the min as
    /// the segment start for content distances.
    /// </summary>
    public float StaminaBarMinValue;
    public float StaminaBarMaxValue;
    public float DistanceBarMinValue;
    public float DistanceBarMaxValue;

    [NonSerialized]
    private CoroutineHandle closeStuntViewHandle;
    /// <summary>
    /// PreviousTargetFreeRunTarget and FreeRunTarget bound the current distance segment that the
    /// long UpdateFreeRunTarget overload maps onto a 0..1 bar fill.
    /// </summary>
    private long PreviousTargetFreeRunTarget;
    private long FreeRunDistanceRan;
    private long FreeRunTarget;
    private Material StaminaBarMat;
    private Material DistanceBarMat;
    /// <summary>
    /// Stamina fill currently drawn, eased toward staminaTarget each frame rather than jumping to
    /// it.
    /// </summary>
    private float normalizedStamina;
    /// <summary>
    /// Energy over maximum energy, recomputed by Update each frame while a player exists, so it
    /// overwrites any value set through UpdateEnergyBar.
    /// </summary>
    private float staminaTarget;
    /// <summary>
    /// Second fill layer (_FillExtra) that trails 0.25 below staminaTarget while sprinting after
    /// the start.
    /// </summary>
    private float staminaExtraTarget;
    /// <summary>
    /// Same 12-second base interval that Update uses when it schedules the energy warning sound.
    /// </summary>
    private const float pulseInterval = 12f;
    /// <summary>
    /// Counts down by frame time; the warning sound plays only once it reaches zero.
    /// </summary>
    private float soundPulseTimer;
    /// <summary>
    /// Eased ticket count shown in TicketCountText, moving toward the number of TicketIndicator
    /// children.
    /// </summary>
    private float previousTicketTarget;
    /// <summary>
    /// Ran distance divided by 1000 and truncated; Update only lets it grow, so the text never
    /// counts down.
    /// </summary>
    private int freeRunDistance;

    [NonSerialized]
    private int mpPositionTweenID;
    /// <summary>
    /// Latch so the long UpdateFreeRunTarget spawns the ticket popup content only once.
    /// </summary>
    private bool predefinedTargetsReached;

    [NonSerialized]
    public bool energyMaxed;
    private CoroutineHandle rewardQueueCoroutineHandle;
    public MissionCounterUI MissionCounterUI;
    public BossHealthUI BossHealthUI;

    private void Update()
    {
        // Bobs each ticket icon on a cosine of amplitude 10, with a phase step of 2.5 per child so
        // the icons move out of step; at time 0, child 1 sits at cos(2.5)*10, about -8.
        for (int i = 0; i < this.TicketIndicator.childCount; i++)
        {
            this.TicketIndicator.GetChild(i).localPosition = new Vector3(0f,
                Mathf.Cos(Time.time * 4f + (float)i * 2.5f) * 10f, 0f);
        }

        // FlashPanel is shown only while StaminaOvercharge or FakeCoin is active; without a
        // profile its state is left unchanged.
        bool hasProfile = MusicPlayerSingleton.Instance != null &&
                          MusicPlayerSingleton.Instance.ProfileHandler != null &&
                          MusicPlayerSingleton.Instance.ProfileHandler.Profile != null;
        if (hasProfile)
        {
            this.FlashPanel.gameObject.SetActive(MusicPlayerSingleton.Instance.ProfileHandler.Profile.ActivePowerUp ==
                                                 Enums.Powerups.StaminaOvercharge ||
                                                 MusicPlayerSingleton.Instance.ProfileHandler.Profile.ActivePowerUp ==
                                                 Enums.Powerups.FakeCoin);
        }

        bool noPlayer = MusicPlayerSingleton.Instance == null || MusicPlayerSingleton.Instance.CurrentPlayer == null;
        if (!noPlayer)
        {
            // A negative TimeStart is treated as the pre-start phase, where the bar reflects
            // energy directly or drains after energyMaxed.
            bool beforeStart = MusicPlayerSingleton.Instance.TimeStart < 0;
            if (beforeStart)
            {
                if (this.energyMaxed)
                {
                    // Exponential drain: each frame closes a 6*deltaTime share of the remaining
                    // gap, so a threshold of 1e-5 is needed to end it instead of waiting for an
                    // exact zero.
                    this.normalizedStamina = Mathf.Lerp(this.normalizedStamina, 0.0f, Time.deltaTime * 6f);
                    this.StaminaBar.material.SetFloat("_Fill", this.normalizedStamina);
                    bool staminaEmptied = this.normalizedStamina < 1E-05f;
                    if (staminaEmptied)
                    {
                        this.energyMaxed = false;
                        // After the drain ends the fill snaps to the current target, so the next
                        // pre-start frames take the else branch.
                        this.normalizedStamina = this.staminaTarget;
                    }
                }
                else
                {
                    this.normalizedStamina = this.staminaTarget;
                    this.StaminaBar.material.SetFloat("_Fill", this.staminaTarget);
                }
            }
            else
            {
                // A YawSpeedTarget of 2 or more counts as sprinting; the extra layer then eases
                // toward staminaTarget - 0.25, e.g. 0.55 when the target is 0.8.
                bool isSprinting = (float)MusicPlayerSingleton.Instance.CurrentPlayer.YawSpeedTarget >= 2f;
                if (isSprinting)
                {
                    this.staminaExtraTarget = Mathf.Lerp(this.staminaExtraTarget, this.staminaTarget - 0.25f,
                        Time.deltaTime * 4f);
                }
                else
                {
                    this.staminaExtraTarget = Mathf.Lerp(this.staminaExtraTarget, this.staminaTarget,
                        Time.deltaTime * 4f);
                }

                this.StaminaBar.material.SetFloat("_FillExtra", this.staminaExtraTarget);
                // The main fill follows at rate 5, a little faster than the extra layer's rate 4,
                // so the two layers separate visibly during changes.
                this.normalizedStamina = Mathf.Lerp(this.normalizedStamina, this.staminaTarget, Time.deltaTime * 5f);
                this.StaminaBar.material.SetFloat("_Fill", this.normalizedStamina);
            }
        }

        // These two sounds are requested every frame the condition holds; each call passes the
        // game source, volume 0.5 and pitch-like 1.
        bool sprintingBeforeStart = !noPlayer && (float)MusicPlayerSingleton.Instance.CurrentPlayer.YawSpeedTarget >= 2f &&
                                    MusicPlayerSingleton.Instance.TimeStart < 0;
        if (sprintingBeforeStart)
        {
            SoundBank_Game.PlayRandomSoundInGroup(SoundBank_Game.GroupGameLeft,
                MusicPlayerSingleton.Instance.musicPlayerGame.Source, 0.5f, 1f, false);
            SoundBank_Game.PlayRandomSoundInGroup(SoundBank_Game.GroupGameRight,
                MusicPlayerSingleton.Instance.musicPlayerGame.Source, 0.5f, 1f, false);
        }

        this.soundPulseTimer -= Time.deltaTime;
        // staminaTarget here still holds the previous frame's value, because it is recomputed
        // further down in this method.
        bool playWarning = !noPlayer && this.staminaTarget > 0.5f && this.soundPulseTimer <= 0.0f;
        if (playWarning)
        {
            SoundBank_Game.PlaySound("TET_energy_warning",
                MusicPlayerSingleton.Instance.musicPlayerGame.SourceObj.transform, true, false, 0);
            // When the stored stamina max comes within 0.05 of energyMax the interval stays at 12
            // s; otherwise it shrinks by energyMax/storedMax, e.g. energyMax 10 and storedMax 5
            // give 12/(10/5) = 6 s.
            bool nearMaxStamina = MusicPlayerSingleton.Instance.StatsSaver.Load<float>(StatsSaver.Types.staminaMaxValue) +
                                  0.05f > MusicPlayerSingleton.Instance.CurrentPlayer.staminaLevel.energyMax;
            if (nearMaxStamina)
            {
                this.soundPulseTimer = 12f;
            }
            else
            {
                this.soundPulseTimer = 12f / ((float)MusicPlayerSingleton.Instance.CurrentPlayer.staminaLevel.energyMax /
                                              MusicPlayerSingleton.Instance.StatsSaver.Load<float>(StatsSaver.Types
                                                  .staminaMaxValue));
            }
        }

        this.previousTicketTarget = Mathf.Lerp(this.previousTicketTarget, this.TicketIndicator.childCount,
            Time.deltaTime * 5f);
        // Snaps the eased count once its fractional part passes 0.9; e.g. when counting up to 5, a
        // value of 2.93 jumps straight to 5.
        bool snapTicketTarget = this.previousTicketTarget - (float)((int)this.previousTicketTarget) > 0.9f;
        if (snapTicketTarget)
        {
            this.previousTicketTarget = (float)this.TicketIndicator.childCount;
        }

        // Without a player the distance reads as 0, so the distance text is not advanced.
        float distanceRan = noPlayer ? 0f : MusicPlayerSingleton.Instance.CurrentPlayer.GetDistanceRan();
        JobPlayer currentPlayer = MusicPlayerSingleton.Instance.CurrentPlayer;
        if (currentPlayer != null)
        {
            // Picks the progress segment from the content type: TicketIndicator measures
            // StaminaBarMaxValue beyond FreeRunDistanceRan starting from 0, while CandyJump and
            // LowerMinigameHint run from StaminaBarMinValue to the content distance; other values
            // keep the last segment.
            switch (currentPlayer.RaceSettings.distanceToContent.Item1)
            {
                case Enums.ContentPreLoad.TicketIndicator:
                    this.PreviousTargetFreeRunTarget = 0L;
                    this.FreeRunTarget = (long)this.StaminaBarMaxValue + this.FreeRunDistanceRan;
                    break;
                case Enums.ContentPreLoad.CandyJump:
                    this.FreeRunTarget = currentPlayer.RaceSettings.distanceToContent.Item2;
                    this.PreviousTargetFreeRunTarget = (long)this.StaminaBarMinValue;
                    break;
                case Enums.ContentPreLoad.LowerMinigameHint:
                    this.FreeRunTarget = currentPlayer.RaceSettings.distanceToContent.Item2;
                    this.PreviousTargetFreeRunTarget = (long)this.StaminaBarMinValue;
                    break;
            }
        }

        // Normalises energy to 0..1, e.g. Energy 30 with energyMax 120 gives 1/120*30 = 0.25.
        if (!noPlayer)
        this.staminaTarget = 1f / (float)MusicPlayerSingleton.Instance.CurrentPlayer.staminaLevel.energyMax *
                             (float)MusicPlayerSingleton.Instance.CurrentPlayer.Energy;
        // The "00" format rounds and pads, so an eased 3.6 shows as "04".
        this.TicketCountText.text = this.previousTicketTarget.ToString("00");
        // The localized text is rebuilt only when the truncated thousandths value increases, e.g.
        // from 1999 to 2000 units ran.
        bool distanceIncreased = this.freeRunDistance < (int)(distanceRan * 0.001f);
        if (distanceIncreased)
        {
            this.freeRunDistance = (int)(distanceRan * 0.001f);
            this.FreerunDistanceText.text = string.Format(LocManager.GetText("TET_GAMEPLAY_RUNCOUNTERFREERUNPANEL"),
                this.freeRunDistance.ToString("0").AddColor(this.DistanceBar.color));
        }
    }

    private void IconPulse()
    {
        // Uses the materials cached in init, so it needs init to have run with a current player.
        this.StaminaBarMat.SetColor("_PulseColor", this.staminaPulseColor);
        this.DistanceBarMat.SetColor("_PulseColor", this.staminaPulseColor);
    }

    public void UpdateFreeRunTarget(int currentDistance)
    {
        // In stepped-input runs and challenge mode the bar stays full instead of showing progress.
        bool fullBar = JobHandler.currentPlayer != null && (JobHandler.currentPlayer.RunnerSettings.useSteppedInputs ||
                                                            MusicPlayerSingleton.Instance.IsChallengeMode);
        if (fullBar)
        {
            this.DistanceBarMat.SetFloat("_Fill", 1f);
        }
        else
        {
            // Measures from zero against FreeRunTarget alone, unlike the long overload, and never
            // triggers the ticket popup.
            this.DistanceBarMat.SetFloat("_Fill",
                Mathf.Clamp01((float)currentDistance / (float)this.FreeRunTarget));
        }
    }

    private IEnumerator TicketPopup()
    {
        // All work runs on the first step because the routine ends at yield break; it is a
        // coroutine only so init can start it with StartCoroutine.
        this.RewardPopUp.gameObject.SetActive(true);
        SoundBank_Game.PlaySound_UI(SoundBank_Game.GAME_TICKEYPOP, true, false, 1f,
            MusicPlayerSingleton.Instance.musicPlayerMenu.Source);
        bool isSinglePlayer = !MusicPlayerSingleton.Instance.IsMultiplayer;
        if (isSinglePlayer)
        {
            // In single player the music crossfades, keyed to the race start time.
            MusicPlayerSingleton.Instance.musicPlayerGame.EasyCrossFadeToCrossFadeSong(
                MusicPlayerSingleton.Instance.TimeStart, 1f, 2f, GM_MusicPlayer.CrossfadeDestination.MUSIC, true,
                true);
        }

        yield break;
    }

    public void UpdateFreeRunTarget(long currentDistance)
    {
        bool fullBar = JobHandler.currentPlayer != null && (JobHandler.currentPlayer.RunnerSettings.useSteppedInputs ||
                                                            MusicPlayerSingleton.Instance.IsChallengeMode);
        if (fullBar)
        {
            this.DistanceBarMat.SetFloat("_Fill", 1f);
        }
        else
        {
            // Maps distance within the segment; e.g. previous 100, target 600 and current 350 give
            // (350-100)/(600-100) = 0.5.
            this.DistanceBarMat.SetFloat("_Fill",
                Mathf.Clamp01((float)(currentDistance - this.PreviousTargetFreeRunTarget) /
                              (float)(this.FreeRunTarget - this.PreviousTargetFreeRunTarget)));
            // The popup fires once the target is reached, except in TicketIndicator mode, where
            // the target keeps moving with FreeRunDistanceRan.
            bool targetReached = this.FreeRunTarget <= currentDistance &&
                                 JobHandler.currentPlayer.RaceSettings.distanceToContent.Item1 !=
                                 Enums.ContentPreLoad.TicketIndicator && !predefinedTargetsReached;
            if (targetReached)
            {
                SoundBank_Game.PlaySound(SoundBank_Game.GAME_TICKEYPOP);
                JobHandler.currentPlayer.SpawnContent(
                    Enums.ContentToSpawn.TicketPopup_Prod);
                predefinedTargetsReached = true;
            }
        }
    }

    public void ShowResults(int finalPos, bool newRecord, float raceTime)
    {
        bool isMultiplayer = MusicPlayerSingleton.Instance.IsMultiplayer;
        if (isMultiplayer)
        {
            // In multiplayer the stamina, distance, position and timer groups are hidden before
            // the results panel opens.
            this.StaminaBar.transform.parent.parent.gameObject.SetActive(false);
            this.DistanceBar.transform.parent.parent.gameObject.SetActive(false);
            this.RacePosText.transform.parent.gameObject.SetActive(false);
            this.RaceTimerText.transform.parent.gameObject.SetActive(false);
        }

        MusicPlayerSingleton.Instance.CurrentPlayer.overallRacingTime.Stop();
        // The game-over panel receives finalPos, newRecord and raceTime in that order, the same
        // order RaceEnded uses.
        this.Manager.PushPanel(GUIPANEL.UiCanvas_GameOver, new AsyncLoad[0],
            new object[] { finalPos, newRecord, raceTime });
        this.FlashPanel.gameObject.SetActive(false);
    }

    public void SlideCandyCounterUI()
    {
        // Position, record flag and race time are read now, before the delay and coin animation
        // inside RaceEnded.
        base.StartCoroutine(this.RaceEnded(MusicPlayerSingleton.Instance.CurrentPlayer.Position,
            MusicPlayerSingleton.Instance.isNewLongestDistance,
            MusicPlayerSingleton.Instance.CurrentPlayer.GetRaceTimeRan()));
    }

    private IEnumerator RaceEnded(int finalPos, bool newRecord, float raceTime)
    {
        // Outside challenge mode, waits 1.5 s before banking coins.
        bool doWaitFadeout = !MusicPlayerSingleton.Instance.IsChallengeMode;
        if (doWaitFadeout)
        {
            yield return new WaitForSeconds(1.5f);
        }

        SoundBank_Game.PlaySound_UI(SoundBank_Game.GAME_COINBANKED, true, false, 0f, null);
        if (CoinsGenerator.Instance != null)
        {
            // Moves the coin target root onto the coin counter, then starts one easing per stored
            // target position, one per frame, toward the counter's first child.
            CoinsGenerator.Instance.allCoinTargetsTransform.position = this.CoinCountText.transform.position;
            EasingClassRef easingClassRef = MusicPlayerSingleton.Instance.CurrentPlayer.easingsCandy;
            foreach (Vector3 targetPosition in CoinsGenerator.Instance.coinsTargetInitPos)
            {
                easingClassRef.EasingInit(targetPosition,
                    this.CoinCountText.transform.GetChild(0).position, easingClassRef);
                yield return null;
            }
        }

        yield return null;
        // Waits until this panel has finished closing before pushing game-over, so the two panels
        // do not overlap.
        yield return this.Manager.WaitClosePanel((int)this.id);
        this.Manager.PushPanel(GUIPANEL.UiCanvas_GameOver, new AsyncLoad[0],
            new object[] { finalPos, newRecord, raceTime });
    }

    #region Display Change

    public void UpdateCoinCountText(int count)
    {
        this.CoinCountText.text = count.ToString();
    }

    public void UpdateRaceTimerText(int secondsRan)
    {
        // Formatting of the seconds is left to Functions.GetSecondsFormatted.
        this.RaceTimerText.text = Functions.GetSecondsFormatted(secondsRan);
    }

    #endregion

    #region Update_RacePos Changes

    public void UpdateRacePosText(int aheadPlayer)
    {
        // Works only in multiplayer and only when the number of opponents ahead differs from the
        // last call.
        bool positionChanged = MusicPlayerSingleton.Instance.IsMultiplayer && previousOpponentsAheadPlayerCount != aheadPlayer;
        if (positionChanged)
        {
            bool firstUpdate = runnersCount == 0;
            if (firstUpdate)
            {
                List<JobPlayer> allPlayers = MusicPlayerSingleton.Instance.allPlayers;
                foreach (JobPlayer jobPlayer in allPlayers)
                {
                    // On the first change, every player's Pos is seeded from the first item of
                    // FirebasePositionMessageHandler.GetPos.
                    jobPlayer.Pos = FirebasePositionMessageHandler.GetPos(jobPlayer.UserID).Item1;
                }

                runnersCount = MusicPlayerSingleton.Instance.allLivePlayers.Count;
            }

            // The slide animation is skipped while the player has a shield and in challenge mode,
            // but the texts below still update.
            bool noShield = !MusicPlayerSingleton.Instance.CurrentPlayer.powerUp.hasShield;
            if (noShield)
            {
                bool notChallenge = !MusicPlayerSingleton.Instance.IsChallengeMode;
                if (notChallenge)
                {
                    // Cancels any running position tween so two tweens never drive
                    // MultiplayerTargetHolder at once.
                    TweenSystem.CancelTween(this.mpPositionTweenID);
                    this.mpPositionTweenID = TweenSystem.Tween<int>(delegate(int amt)
                        {
                            this.MultiplayerTargetHolder.anchoredPosition = Vector2.up * amt;
                            // Each opponent ahead shifts the holder by -795 and adds 0.15 scale;
                            // e.g. going from 2 ahead to 1 ahead slides from -1590 to -795 while
                            // the scale falls from 1.3 to 1.15.
                            this.MultiplayerTargetHolder.localScale = Vector3.one *
                                                                      (1f + (0.15f * (amt / (-645f - 150f))));
                        }, (-645 - 150) * previousOpponentsAheadPlayerCount, (-645 - 150) * aheadPlayer, 0.5f, 0f,
                        EasingFunction.Easing.EaseInOutCubic)
                        .SetCustomBeginCallback(delegate()
                        {
                            this.MPOpponentsImageGO.SetActive(true);
                        })
                        .SetOnCompleteCallback(delegate()
                        {
                            // The return tween's ends are read when the first tween completes,
                            // after previousOpponentsAheadPlayerCount has already been set to
                            // aheadPlayer below.
                            this.mpPositionTweenID = TweenSystem.Tween<int>(delegate(int amt)
                            {
                                this.MultiplayerTargetHolder.anchoredPosition = Vector2.up * amt;
                                this.MultiplayerTargetHolder.localScale = Vector3.one * MPPositionChangedCurve
                                    .Evaluate(
                                        Mathf.Clamp01(Mathf.InverseLerp((-645 - 150) * aheadPlayer,
                                            (-645 - 150) * previousOpponentsAheadPlayerCount, amt)));
                            }, (-645 - 150) * aheadPlayer, (-645 - 150) * previousOpponentsAheadPlayerCount, 0.5f, 0f,
                                EasingFunction.Easing.Linear).SetEasingCurve(this.MPPositionChangedCurve)
                                .SetCustomBeginCallback(delegate()
                                {
                                    this.MPOpponentsImageGO.SetActive(true);
                                })
                                .SetOnCompleteCallback(delegate()
                                {
                                    // Completion marks the tween idle and hides the opponents
                                    // image that both begin callbacks showed.
                                    this.mpPositionTweenID = -1;
                                    this.MPOpponentsImageGO.SetActive(false);
                                }).ID;
                        }).ID;
                }
            }

            this.previousOpponentsAheadPlayerCount = aheadPlayer;
            this.MultiplayerOpponentsText.text = this.previousOpponentsAheadPlayerCount.ToString();
            // Shown position is opponents ahead plus one, e.g. 0 ahead shows 1.
            this.RacePosText.text = (this.previousOpponentsAheadPlayerCount + 1).ToString();
            // Reports first place on every change to 0 ahead outside challenge mode, if a handler
            // is assigned.
            bool reachedFirstPlace = this.previousOpponentsAheadPlayerCount == 0 && !MusicPlayerSingleton.Instance.IsChallengeMode &&
                                     LocalStatsTracker.ReportFirstPlace != null;
            if (reachedFirstPlace)
            {
                LocalStatsTracker.ReportFirstPlace();
            }
        }
    }

    #endregion

    #region PowerUp

    public void AddPowerUp()
    {
        // Clears old icons first so the holder keeps a single icon once the deferred destroys take
        // effect.
        ClearPowerUps();
        UnityEngine.Object.Instantiate<GameObject>(OpFramework.InitialSetup.InitialLoader.GetPrefab("PowerUpIcon.i"),
            this.PowerUpIndicatorsHolder);
    }

    public void RemovePowerUp()
    {
        int childCount = this.PowerUpIndicatorsHolder.childCount;
        // The child count is read once and children are destroyed by index; Unity defers Destroy
        // to the end of the frame, so the indices stay valid during the loop.
        for (int i = 0; i < childCount; i++)
        {
            UnityEngine.Object.Destroy(this.PowerUpIndicatorsHolder.GetChild(i).gameObject);
        }
    }

    public void ClearPowerUps()
    {
        int childCount = this.PowerUpIndicatorsHolder.childCount;
        for (int i = 0; i < childCount; i++)
        {
            UnityEngine.Object.Destroy(this.PowerUpIndicatorsHolder.GetChild(i).gameObject);
        }
    }

    #endregion

    #region StaminaBar

    public void RunStaring(int runnerCount)
    {
        bool isMultiplayer = MusicPlayerSingleton.Instance.IsMultiplayer;
        if (isMultiplayer)
        {
            // The runner count is clamped to the clip range to pick a sprite key; e.g. runnerCount
            // 7 with 4 clips uses clip 3's name plus ".o".
            this.MultiplayerTargetHolder.GetComponentInChildren<Image>().sprite =
                OpFramework.InitialSetup.InitialLoader.GetContent(this.FlightAnimationCurves[Mathf.Clamp(runnerCount, 0, this.FlightAnimationCurves.Length - 1)].name + ".o");
            this.MultiplayerTargetHolder.GetComponentInChildren<Animator>().Play(0);
        }

        this.DistanceBarMat.SetFloat("_Fill", 0f);
        // Restarts the animators nested two levels under each bar.
        this.StaminaBar.transform.GetChild(0).GetChild(0).GetComponent<Animator>().Play(0);
        this.DistanceBar.transform.GetChild(0).GetChild(0).GetComponent<Animator>().Play(0);
        // The single-player button sprite uses the same clamp, so the number of ButtonGo variants
        // is tied to FlightAnimationCurves.Length.
        this.ButtonStart.GetComponent<Image>().sprite = OpFramework.InitialSetup.InitialLoader.GetSprite(
                 "ButtonGo_" + Mathf.Clamp(runnerCount, 0, this.FlightAnimationCurves.Length - 1) + ".s");
        // Stops any position slide still running from before the start.
        TweenSystem.CancelTween(this.mpPositionTweenID);
    }

    public void StartButtonSetEnabled(bool enabled)
    {
        // Acts only on a real change, so the beat effect is spawned once per transition to enabled
        // and not on repeated calls.
        bool stateChanged = this.ButtonStart.gameObject.activeSelf != enabled;
        if (stateChanged)
        {
            this.ButtonStart.gameObject.SetActive(enabled);
            if (enabled)
            {
                PoolingMethods.InstantiateSilent(OpFramework.InitialSetup.InitialLoader.GetEffectPrefab(ResLoad.EffectPrefabs.ButtonBeat),
                    this.ButtonStart.transform).transform.localPosition = Vector2.zero;
            }
        }
    }

    public void ShowEnergyBar()
    {
        this.StaminaBar.transform.parent.parent.gameObject.SetActive(true);
    }

    public void HideEnergyBar()
    {
        this.StaminaBar.transform.parent.parent.gameObject.SetActive(false);
    }

    public void UpdateEnergyBar(float amount)
    {
        // Update recomputes staminaTarget each frame from the player's energy, so this value lasts
        // only until the next frame while a player exists.
        this.staminaTarget = amount;
    }

    #endregion

    public override void init(object[] args, AsyncLoad[] linkedLoads)
    {
        // With no player, single player pops this panel at once; multiplayer leaves it
        // unconfigured, and show then hides the bars.
        bool noPlayer = JobHandler.currentPlayer == null;
        if (noPlayer)
        {
            bool isSinglePlayer = !MusicPlayerSingleton.Instance.IsMultiplayer;
            if (isSinglePlayer)
            {
                this.Manager.PopPanel(true, false);
            }
        }
        else
        {
            // These cached materials are the ones IconPulse, UpdateFreeRunTarget, RunStaring and
            // show write to.
            this.StaminaBarMat = this.StaminaBar.material;
            this.DistanceBarMat = this.DistanceBar.material;
            this.FreeRunDistanceRan = 0L;
            this.FreeRunTarget = (long)this.StaminaBarMaxValue;
            this.staminaTarget = (float)this.StaminaBarMinValue;
            this.staminaPulseColor = Color.white.MultiplyAlpha(0.25f);
            // The stamina fill starts halfway and eases to the real target in Update.
            this.normalizedStamina = 0.5f;
            for (int i = 0; i < this.TicketIndicator.childCount; i++)
            {
                // Sets the starting bob positions with unscaled time, before Update takes over
                // with scaled time.
                this.TicketIndicator.GetChild(i).localPosition = new Vector3(0f,
                    Mathf.Cos(Time.unscaledTime * 4f + (float)i * 2.5f) * 10f, 0f);
            }

            this.FreerunDistanceText.text = string.Empty;
            this.StaminaIcon.rectTransform.parent.localScale = Vector3.zero;
            this.DistanceBar.rectTransform.parent.localPosition = Vector3.up * -170f;
            // The whole canvas and the stamina group get opposite values, 0 and 0.5, depending on
            // whether the parent is named Sprint_CameraHolder(Clone).
            Timing.RunCoroutine(UiCanvasFade.Fade(base.gameObject.GetComponent<CanvasGroup>(), true,
                base.transform.parent.name == "Sprint_CameraHolder(Clone)" ? 0f : 0.5f));
            Timing.RunCoroutine(UiCanvasFade.Fade(StaminaBar.transform.parent.parent.GetComponent<CanvasGroup>(), true,
                base.transform.parent.name != "Sprint_CameraHolder(Clone)" ? 0.0f : 0.5f));
            // Pops the stamina icon in from zero scale and slides the distance bar up from y -170
            // to -52.
            Timing.RunCoroutine(DoEaseValue(0.5f, Easing.Bounce, x2 =>
            {
                this.StaminaIcon.rectTransform.parent.localScale = Vector3.one * x2;
            }));
            Timing.RunCoroutine(DoEaseValue(0.25f, Easing.QuadraticIn, xx =>
            {
                this.DistanceBar.rectTransform.parent.localPosition =
                    Vector3.up * Mathf.Lerp(-170f, -52f, xx);
            }));
            bool itMode = MusicPlayerSingleton.Instance.IsMultiplayer || MusicPlayerSingleton.Instance.IsChallengeMode;
            if (itMode)
            {
                // The _ITMODE_ON shader keyword is on for multiplayer and challenge mode and off
                // otherwise, so a reused material does not keep the old state.
                DistanceBarMat.EnableKeyword("_ITMODE_ON");
            }
            else
            {
                DistanceBarMat.DisableKeyword("_ITMODE_ON");
            }

            this.DistanceBarMat.SetFloat("_MotionSpeed",
                Application.isMobilePlatform ? 20f : 15f);
            // When the stamina level was nerfed and a previous level exists, the popup shows "old
            // -> new" level names and swaps which popup children are visible.
            bool staminaNerfed = JobHandler.currentPlayer.staminaLevel.nerfed && JobHandler.currentPlayer.previousStaminaLevel != null;
            if (staminaNerfed)
            {
                this.RewardPopUp.GetChild(0).GetChild(0).GetComponent<TextMeshProUGUI>().text = string.Format(
                    "{0} -> {1}",
                    LocManager.GetText(JobHandler.currentPlayer.previousStaminaLevel.levelName)
                        .Localize(Loc.Tags.font_3_white), LocManager.GetText(JobHandler.currentPlayer.staminaLevel.levelName)
                        .Localize(Loc.Tags.font_3_white));
                this.RewardPopUp.GetChild(0).GetChild(2).gameObject.SetActive(false);
                this.RewardPopUp.GetChild(0).GetChild(1).gameObject.SetActive(false);
                this.RewardPopUp.GetChild(0).GetChild(3).gameObject.SetActive(true);
                base.StartCoroutine(this.TicketPopup());
            }

            bool isSinglePlayer = !MusicPlayerSingleton.Instance.IsMultiplayer;
            if (isSinglePlayer)
            {
                if (MusicPlayerSingleton.Instance.CurrentGeneratedMission == null)
                {
                    this.MissionCounterUI.gameObject.SetActive(false);
                }
                else
                {
                    this.MissionCounterUI.gameObject.SetActive(true);
                    // Mission fly elements are parked far below the screen at y -900000 until
                    // used.
                    this.MissionCounterUI.MissionFlyUI.transform.localPosition =
                        new Vector3(-40f, -900000f, 0f);
                    this.MissionCounterUI.flyPointGroup.transform.localPosition =
                        new Vector3(-40f, -900000f, 0f);
                }
            }

            // Timer, distance and ticket indicators start at zero scale and bounce in over 0.25 s.
            this.RaceTimerIndicator.localScale = Vector3.zero;
            this.RaceDistanceIndicator.localScale = Vector3.zero;
            this.TicketCountText.rectTransform.parent.localScale = Vector3.zero;
            Timing.RunCoroutine(DoEaseValue(0.25f, Easing.Bounce, delegate(float x3)
            {
                this.RaceDistanceIndicator.localScale =
                    this.RaceTimerIndicator.localScale = this.TicketCountText.rectTransform.parent.localScale =
                        Vector3.one * x3;
            }));
            // JobHTTPPlayer gets a fixed pattern; other players use distanceChangeScares when set,
            // else (0, 0, 1, 5).
            this.DistanceBarMat.SetVector("_MovementPattern_Prod", JobHandler.currentPlayer is JobHTTPPlayer
                ? new Vector4(0.5f, 0.5f, 0.33f, 0.33f)
                : JobHandler.currentPlayer.distanceChangeScares != null
                    ? JobHandler.currentPlayer.distanceChangeScares
                    : new Vector4(0f, 0f, 1f, 5f));

            // Resets the position state so the first multiplayer update seeds positions and counts
            // as a change.
            this.runnersCount = 0;
            this.previousOpponentsAheadPlayerCount = -1;
            this.RacePosText.text = (-1).ToString();
            this.MultiplayerOpponentsText.text = (-1).ToString();
        }
    }

    public override void show()
    {
        bool noPlayer = JobHandler.currentPlayer == null;
        if (noPlayer)
        {
            bool isMultiplayer = MusicPlayerSingleton.Instance.IsMultiplayer;
            if (isMultiplayer)
            {
                this.StaminaBar.transform.parent.parent.gameObject.SetActive(false);
                this.DistanceBar.transform.parent.parent.gameObject.SetActive(false);
                this.RacePosText.transform.parent.gameObject.SetActive(false);
                this.RaceTimerText.transform.parent.gameObject.SetActive(false);
            }
        }
        else
        {
            // Power-up icons are wired only in single player; closing removes the same handlers,
            // and removing a handler that was never added does nothing.
            if (!MusicPlayerSingleton.Instance.IsMultiplayer)
            {
                JobHandler.currentPlayer.PowerupHandler.PowerUpTrigger += this.AddPowerUp;
                JobHandler.currentPlayer.PowerupHandler.PowerUpRemoved += this.RemovePowerUp;
            }

            this.DistanceBarMat.SetFloat("_Fill", 0f);
            // Multiplayer uses a lighter blur on the distance bar, 1.25 against 2.25.
            this.DistanceBarMat.SetFloat("_BlurStrength", MusicPlayerSingleton.Instance.IsMultiplayer ? 1.25f : 2.25f);
        }
    }

    protected override void closing()
    {
        // Unsubscribes before the base closes the panel so the player's handler does not keep
        // calling into a closed panel.
        bool hasPowerupHandler = JobHandler.currentPlayer != null &&
                                 JobHandler.currentPlayer.PowerupHandler != null;
        if (hasPowerupHandler)
        {
            JobHandler.currentPlayer.PowerupHandler.PowerUpTrigger -= this.AddPowerUp;
            JobHandler.currentPlayer.PowerupHandler.PowerUpRemoved -= this.RemovePowerUp;
        }

        base.closing();
    }

    public override void updateUI(Prirarix.Base.GUIPANELUPDATEACTION updateAction)
    {
    }

    protected override void destroyed()
    {
        // After base teardown, saves experience, clears completed minigame ids and fires the ad
        // helper session-end calls.
        base.destroyed();
        IAPHelper.SaveExpRelative();
        MinigameRand.MGIDsCompleted.Clear();
        AdHelper.playerAllowBG.Show();
        AdHelper.GamePlaySessionEndEvent();
    }

    protected override void animatorEventFinished()
    {
        // Calls the base closing directly, so the power-up unsubscription in this class's closing
        // does not run on this path.
        base.closing();
        base.exit();
    }

    /// <summary>
    /// Base data for reward queue entries: a type plus display timing values; subclasses only add
    /// payload fields.
    /// </summary>
    public abstract class RewardQueueItem
    {
        public Enums.RewardQueueItemType itemType;
        public float displayTime;
        public float minDisplayTime;
    }

    public class RewardQueueItem_MPLapDone : UiCanvas_GamePlay.RewardQueueItem
    {
        public string text;
        public string secondText;
    }

    public class RewardQueueItem_MPQualified : UiCanvas_GamePlay.RewardQueueItem
    {
        public string text;
        public string secondText;
    }

    public class RewardQueueItem_NearMiss : UiCanvas_GamePlay.RewardQueueItem
    {
        public string nameText;
        public Color32 nameTextColor;
        public string scoreText;
        public Transform copyInstance;
    }

    public class RewardQueueItem_OldItem : UiCanvas_GamePlay.RewardQueueItem
    {
        public string text;
        public ResLoad.Images image;
        public byte showOkMark;
        public byte showGlow;
    }

    public class RewardQueueItem_Stars : UiCanvas_GamePlay.RewardQueueItem
    {
        public AsyncLoad[] linkedLoads;
        public object[] args;
    }

    /// <summary>
    /// Payload for a stunt entry, carrying its name, score against a maximum, effect references and
    /// a wait before the score is shown.
    /// </summary>
    public class RewardQueueItem_Stunt : UiCanvas_GamePlay.RewardQueueItem
    {
        public string nameText;
        public Loc.ID nameId;
        public Color32 nameTextColor;
        public int score;
        public int maxScore;
        public ResLoad.EffectPrefabs performedEffectType;
        public EffectPlayer performedEffect;
        public bool scoreShown;
        public bool validTiming;
        public Transform copyInstance;
        public float waitBeforeScore;
    }

    [Serializable]
    public struct StuntThreshold
    {
        public float value;
        public float scoreMultStart;
        public float scoreMultEnd;
        public Prirarix.Input.ID textId;
        public string text;
        public Color32 textColor;
        public ResLoad.EffectPrefabs trailEffectType;
        public ResLoad.EffectPrefabs performedEffectType;
    }
}
