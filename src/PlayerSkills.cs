/*
 * Manages the runner's collected power-ups (speed boost, double candy and magnet) and a stamina
 * meter that limits their use. A pickup enters through AddSkill, which keeps it in a one-slot list
 * and selects it. RequestSkillUse then either fires the skill at once through UseSelectedSkill and
 * UseSkill, or starts the WaitAndRequestSkill → WaitForInput → WaitForInputButtonUp chain that
 * waits for a press and release. Each running skill is a coroutine whose stored handle also serves
 * as its "active" flag. Timed particle and countdown closures read that flag on every tick that
 * Update drives through EffectPlayer. Init must run first: AddSkill ignores calls until it has,
 * and other methods use the lists, controller and stamina values that Init sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Dreamteck.Splines;
using Network;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Owns the power-up state for one runner and drives the skill and effect coroutines on its own
/// MonoBehaviour, so StartCoroutine, StopCoroutine and Invoke calls all target this component.
/// </summary>
public class PlayerSkills : MonoBehaviour
{
    /// <summary>
    /// Filled by AddSkill and capped at MAX_SKILL_COUNT entries. It is emptied when a skill is used
    /// (unless multiple use is enabled), when stamina reaches zero, by RemoveExtraStamina, and by
    /// ClearSkills.
    /// </summary>
    public List<Enums.LaneObjectType> skills { get; private set; }
    /// <summary>
    /// None means nothing is selected. Selecting None through SelectSkill also turns staminaRegen
    /// back on.
    /// </summary>
    public Enums.LaneObjectType selectedSkill { get; private set; }
    private bool isInitialized;
    /// <summary>
    /// With a cap of one, each new pickup pushes out the one already held.
    /// </summary>
    private const int MAX_SKILL_COUNT = 1;
    private int testGroup;
    /// <summary>
    /// A non-null handle means the coroutine is running. RequestSkillUse and the effect closures
    /// test these handles, so every stop path must null them as well as stopping the coroutine.
    /// </summary>
    private Coroutine speedBoostRoutine, inputRoutine, waitForRequestRoutine, doubleCandyRoutine, magnetRoutine;
    /// <summary>
    /// While true, a ConsumeStamina call that leaves stamina above zero cuts short a running boost
    /// and the other skills. While false, RemoveExtraStamina refills the meter. DoubleCandy holds
    /// it false for as long as it runs.
    /// </summary>
    private bool staminaRegen;
    /// <summary>
    /// Stamina is counted in the units of General.LevelBalance. staminaSecondsSpent is what
    /// RegainStamina subtracts from fullStaminaInSeconds to get the current stamina.
    /// </summary>
    private float playerStamina, staminaSecondsSpent, maxStamina, fullStaminaInSeconds, extraStaminaGap;
    /// <summary>
    /// SpeedBoost sets this to true only after its setup is done. BoostStart and BoostEnd do
    /// nothing while it is false, so BoostEnd's reset runs at most once per boost.
    /// </summary>
    private bool boosting = false;
    private MainCharacterController controller;
    /// <summary>
    /// WaitForInput moves this from 0 to 1 and WaitForInputButtonUp moves it from 1 to 2. Once it
    /// reaches 2, neither cheat branch fires again, so the skip cheat stands in for exactly one
    /// press and one release.
    /// </summary>
    private int cheatUsed = 0;
    /// <summary>
    /// Created in Init. BoostStart, DoubleCandy, EnableMagnet and SpeedBoost each add an entry, and
    /// Update ticks every entry once per frame.
    /// </summary>
    private List<EffectPlayer> effectPlayers;

    #region Unity Methods

    /// <summary>
    /// In test builds only, the S and D keys grant a speed boost or a magnet pickup, exactly as a
    /// collected one would.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.S) && General.IS_TEST)
        {
            AddSkill(Enums.LaneObjectType.Collectable_SpeedBoost);
        }

        if (Input.GetKeyDown(KeyCode.D) && General.IS_TEST)
        {
            AddSkill(Enums.LaneObjectType.Collectable_Magnet);
        }

        // The timed effects run down with the frames; one whose action has stopped it is let go.
        if (effectPlayers != null)
        {
            // Iterating over a copy lets an effect's action add to the list during its tick
            // without breaking the enumeration.
            foreach (EffectPlayer effectPlayer in effectPlayers.ToArray())
            {
                effectPlayer.UpdateCounter(Time.deltaTime);
            }
            // Entries whose action has been cleared are dropped here. SpeedBoost waits on the same
            // null check before it re-enables colliders.
            effectPlayers.RemoveAll(effectPlayer => effectPlayer.effectAction == null);
        }
    }

    /// <summary>
    /// Handles the BoostStart event, but only once SpeedBoost has set boosting. It adds a 0.2 s
    /// effect that replays the boost particles while the boost coroutine runs and releases the
    /// speedline once it has stopped.
    /// </summary>
    private void BoostStart()
    {
        if (boosting)
        {
            EffectPlayer boostEffect = null;
            // The variable is declared before it is assigned so that the closure can capture it
            // and set its own isPlaying.
            boostEffect = new EffectPlayer(0.2f, () =>
            {
                // The coroutine handle is the live flag. BoostEnd and StopAllSkills null it, which
                // switches this closure to its release branch.
                bool boostActive = speedBoostRoutine != null;
                boostEffect.isPlaying = boostActive;

                if (boostActive)
                {
                    // The offset is added to the world position without rotation, so the burst
                    // always appears 0.3 up and 0.8 back along world axes.
                    Vector3 boostOffset = new Vector3(0, 0.3f, -0.8f);
                    ParticleManager.Instance.PlayParticle(ParticleManager.Particle.BOOST_EXPLOSION, General.player.transform.position + boostOffset, General.player.transform.rotation, null);
                    ParticleManager.Instance.PlayParticle(ParticleManager.Particle.BOOST_SPEEDLINE, General.player.transform.position + Vector3.up, Quaternion.identity, General.player.transform);
                }
                else
                {
                    ParticleManager.Instance.ReleaseParticle(ParticleManager.Particle.BOOST_SPEEDLINE);
                }
            });
            // The action is run once now so the particles appear at once rather than after the
            // first 0.2 s period.
            boostEffect.effectAction();
            effectPlayers.Add(boostEffect);
        }
    }
    
    /// <summary>
    /// Reached from the BoostEnd event or from the SpeedBoost countdown reaching zero. The boosting
    /// guard makes a second call do nothing. Player colliders are not touched here; SpeedBoost
    /// re-enables them once its countdown action is gone.
    /// </summary>
    private void BoostEnd()
    {
        if (boosting)
        {
            boosting = false;
            UIManager.Instance.ShowSpeedBoostLevel(false);
            ParticleManager.Instance.ReleaseParticle(ParticleManager.Particle.BOOST_SPEEDLINE);
            // Resets the speed to the base run speed, undoing the increase that SpeedBoost adds.
            controller.RunSpeed = General.player.RunSpeed;
            // Nulling the handle ends the countdown's active branch and lets RequestSkillUse
            // accept input again.
            speedBoostRoutine = null;
        }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Initialize skills owned by the player
    /// </summary>
    public void Init(MainCharacterController controller)
    {
        skills = new List<Enums.LaneObjectType>();

        // StaminaMax is cast to float because all stamina arithmetic in this class is done in
        // floats.
        maxStamina = (float)General.LevelBalance.StaminaMax;
        fullStaminaInSeconds = General.LevelBalance.StaminaSecondsToFull;
        extraStaminaGap = General.LevelBalance.ExtraStaminaDelay;
        // The meter starts full, so UpdateUI shows a full bar with the power-up button active.
        playerStamina = maxStamina;

        UpdateUI(playerStamina);

        staminaRegen = true;
        // BoostStart and BoostEnd are reached only through these event handlers and the countdown
        // closure.
        EventManager.EventDataEmitted += (flag, data) => { if (flag == EventManager.EventFlag.BoostStart) BoostStart(); };
        EventManager.EventDataEmitted += (flag, data) => { if (flag == EventManager.EventFlag.BoostEnd) BoostEnd(); };

        isInitialized = true;

        this.controller = controller;
        // Update skips ticking until this list exists.
        effectPlayers = new List<EffectPlayer>();
    }

    /// <summary>
    /// The power-up taken is held in the skills list (one at a time) and selected. Boost and magnet
    /// are also granted as time through PowerUpManager: if one of the same type still has time left,
    /// its time is extended; two boost pickups give 2 × SPEED_BOOST_DURATION. Otherwise a new
    /// level-1 status is bound.
    /// </summary>
    public void AddSkill(Enums.LaneObjectType type, float energyCount = 20)
    {
        if(!isInitialized)
        {
            // Before Init, skills is still null, so an early pickup is dropped instead of being
            // stored.
            return;
        }

        // The power-up taken is the skill the power-up control uses next.
        if (skills.Count >= MAX_SKILL_COUNT)
        {
            // For example, holding Magnet and then taking SpeedBoost leaves the list as
            // [SpeedBoost], with SpeedBoost selected.
            skills.RemoveAt(0);
        }
        skills.Add(type);
        SelectSkill(type);

        // Double coins only go into the skills list; no timed status is granted for them here.
        if(type == Enums.LaneObjectType.Collectable_SpeedBoost)
        {
            PowerUpStatus powerUpStatus = PowerUpManager.Instance.GetPowerUpStatusbyType(PowerUpType.SpeedBoost1);

            if (powerUpStatus != null && powerUpStatus.RemainingInSec > 0)
            {
                powerUpStatus.RemainingInSec += General.SPEED_BOOST_DURATION;
            }
            else
            {
                PowerUpManager.Instance.BindNonShopPowerUpToPlayer(new PowerUpStatus()
                {
                    PowerUpType = PowerUpType.SpeedBoost1,
                    RemainingInSec = General.SPEED_BOOST_DURATION,
                    LevelNumber = 1
                });
            }
        }
        else if (type == Enums.LaneObjectType.Collectable_Magnet)
        {
            PowerUpStatus powerUpStatus = PowerUpManager.Instance.GetPowerUpStatusbyType(PowerUpType.Magnet);

            if (powerUpStatus != null && powerUpStatus.RemainingInSec > 0)
            {
                powerUpStatus.RemainingInSec += General.MAGNET_TIME;
            }
            else
            {
                PowerUpManager.Instance.BindNonShopPowerUpToPlayer(new PowerUpStatus()
                {
                    PowerUpType = PowerUpType.Magnet,
                    RemainingInSec = General.MAGNET_TIME,
                    LevelNumber = 1
                });
            }
        }
    }

    /// <summary>
    /// Triggers when the player is out of energy (candy)
    /// </summary>
    public void SetOutOfEnergy()
    {
        // This only acts when no skill is held: the meter is refilled and hidden. If a skill is
        // still held, nothing changes.
        if (skills.Count == 0)
        {
            staminaRegen = true;
            playerStamina = maxStamina;
            UpdateUI(playerStamina);
            UIManager.Instance.stamina.SetActive(false);
        }
    }

    /// <summary>
    /// Ignored while the player cannot jump and while a boost coroutine is running. Otherwise it
    /// fires the held skill at once, or, with nothing held, starts the wait-for-input chain. The
    /// inputRoutine guard in WaitAndRequestSkill keeps repeated requests from stacking several
    /// input waits.
    /// </summary>
    public void RequestSkillUse(int inputType = 0, bool instant = false)
    {
        if(!PlayerController.Instance.CanJump)
        {
            return;
        }

        if (speedBoostRoutine == null)
        {
            if (skills.Count > 0)
            {
                UseSelectedSkill();
            }
            else
            {
                if (speedBoostRoutine == null)
                {
                    StartCoroutine(WaitAndRequestSkill(inputType));
                }
            }
        }
    }

    /// <summary>
    /// Uses the currently selected skill if the player owns it.
    /// </summary>
    private void UseSelectedSkill()
    {
        // selectedSkill can be None or a type no longer held, in which case nothing happens.
        if (skills.Contains(selectedSkill))
        {
            UseSkill(selectedSkill);

            // When the remote flag allows multiple use, the held skill stays listed and selected,
            // so the next request fires it again.
            if(!RemoteConfigurationHandler.enableMultipleSkillUse)
            {
                skills.Clear();
                SelectSkill(Enums.LaneObjectType.None);
            }
            else
            {
                if (skills.Count == 0)
                {
                    SelectSkill(Enums.LaneObjectType.None);
                }
            }
        }
    }

    /// <summary>
    /// With a positive amount, that amount is subtracted, with a floor of zero: stamina 15 and
    /// amount 20 give 0. With zero or a negative amount, the selected skill's fixed cost is
    /// subtracted instead. The result then decides whether skills are cleared, whether a running
    /// boost is cut, and whether a refill is scheduled.
    /// </summary>
    public void ConsumeStamina(float amount = 0)
    {
        // Under the skip cheat, stamina is never spent.
        if(CheatCodeHandler.Instance.GetCheatCode() == CheatCodeHandler.SKIP_BUTTON_HYPERMAX)
        {
            return;
        }

        if (amount > 0)
        {
            if (amount > playerStamina)
            {
                playerStamina = 0;
            }
            else
            {
                playerStamina -= amount;
            }
        }
        else
        {
            // With None or any type outside the three listed, no cost is subtracted.
            if(selectedSkill != Enums.LaneObjectType.None)
            {
                switch(selectedSkill)
                {
                    case Enums.LaneObjectType.Collectable_SpeedBoost: playerStamina -= General.CONSUME_SPEED_BOOST; break;
                    case Enums.LaneObjectType.Collectable_DoubleCoins: playerStamina -= General.CONSUME_DOUBLE_CANDY; break;
                    case Enums.LaneObjectType.Collectable_Magnet: playerStamina -= General.CONSUME_MAGNET; break;
                }
            }
        }

        // The meter is empty, so the held skill is lost. Selecting None also turns staminaRegen
        // on.
        if (playerStamina <= 0)
        {
            skills.Clear();
            SelectSkill(Enums.LaneObjectType.None);
        }
        else
        {
            if(staminaRegen)
            {
                // Spending stamina while regen is on and a boost runs cuts the boost short. All
                // skill coroutines are stopped and nulled, and colliders and bonuses are restored.
                // From here RemoveExtraStamina is allowed to refill.
                if(speedBoostRoutine != null)
                {
                    staminaRegen = false;
                    StopCoroutine(speedBoostRoutine);
                    RestorePlayerAfterBoost();
                    if (doubleCandyRoutine != null) StopCoroutine(doubleCandyRoutine);
                    if (magnetRoutine != null) StopCoroutine(magnetRoutine);
                    if (inputRoutine != null) StopCoroutine(inputRoutine);
                    speedBoostRoutine = null;
                    doubleCandyRoutine = null;
                    magnetRoutine = null;
                    inputRoutine = null;
                    // Stores how far the meter is from full in seconds. For example, with
                    // fullStaminaInSeconds 10 and stamina 7 this gives 3, which RegainStamina
                    // counts down.
                    staminaSecondsSpent = fullStaminaInSeconds - playerStamina;
                }

                UIManager.Instance.stamina.SetActive(true);
            }
        }

        UpdateUI(playerStamina);

        // While regen is on, any pending refill is cancelled, so the delay below restarts from
        // this spend.
        if (staminaRegen && IsInvoking(nameof(RemoveExtraStamina)))
        {
            CancelInvoke(nameof(RemoveExtraStamina));
        }

        if (playerStamina < maxStamina)
        {
            // Schedules RemoveExtraStamina after extraStaminaGap seconds whenever the meter is
            // below max.
            Invoke(nameof(RemoveExtraStamina), extraStaminaGap);
        }
    }

    /// <summary>
    /// Refills only while staminaRegen is false, which happens during double candy or after a boost
    /// was cut by ConsumeStamina. The power-up button is forced inactive and the held skills are
    /// dropped.
    /// </summary>
    public void RemoveExtraStamina()
    {
        if(!staminaRegen)
        {
            playerStamina = maxStamina;
            UpdateUI(playerStamina, false);
            skills.Clear();
        }
    }

    public void SelectSkill(Enums.LaneObjectType type)
    {
        selectedSkill = type;

        // Clearing the selection is what lets a later spend cut a boost and lets a pending refill
        // be skipped.
        if(type == Enums.LaneObjectType.None)
        {
            staminaRegen = true;
        }
    }

    public void ClearSkills()
    {
        skills.Clear();
        SelectSkill(Enums.LaneObjectType.None);
    }

    /// <summary>
    /// Only the three collectable types start anything. The handles are stored so that stop paths
    /// and effect closures can find them.
    /// </summary>
    private void UseSkill(Enums.LaneObjectType type)
    {
        switch(type)
        {
            case Enums.LaneObjectType.Collectable_SpeedBoost:
                speedBoostRoutine = StartCoroutine(SpeedBoost());
                break;
            case Enums.LaneObjectType.Collectable_DoubleCoins:
                doubleCandyRoutine = StartCoroutine(DoubleCandy());
                break;
            case Enums.LaneObjectType.Collectable_Magnet:
                magnetRoutine = StartCoroutine(EnableMagnet());
                break;
        }
    }

    public float Stamina => playerStamina;

    /// <summary>
    /// The value is stored without clamping. Because playerStamina is set first, the button is
    /// active exactly when amount is above zero.
    /// </summary>
    public void SetStamina(float amount)
    {
        playerStamina = amount;
        UpdateUI(amount);
    }

    private void UpdateUI(float staminaBarAmount)
    {
        // The power-up button stays usable only while some stamina remains.
        UpdateUI(staminaBarAmount, playerStamina > 0);
    }

    private void RestorePlayerAfterBoost()
    {
        // The colliders come from a private static field of MainCharacterController, read by
        // reflection. If that field is renamed, GetField returns null and the next line throws.
        // Because the field is static, the controller argument is ignored.
        FieldInfo field = typeof(MainCharacterController).GetField("playerColliders", BindingFlags.Static | BindingFlags.NonPublic);

        foreach (Collider col in (Collider[])field.GetValue(controller))
        {
            col.enabled = true;
        }

        // These four calls remove exactly the bonus effects that SpeedBoost adds, so a cut boost
        // leaves no scoring bonus behind.
        PlayerController.Instance.RemoveObstacleBonusEffect(PlayerController.BonusEffectType.XADD_250);
        PlayerController.Instance.RemoveObstacleBonusEffect(PlayerController.BonusEffectType.COMBO_3_4_5_X5);
        PlayerController.Instance.RemoveObstacleBonusEffect(PlayerController.BonusEffectType.COMBO_6_7_8_X4);
        PlayerController.Instance.RemoveObstacleBonusEffect(PlayerController.BonusEffectType.COMBO_9_10_X3);
    }

    private void UpdateUI(float staminaBarAmount, bool powerUpButtonActive)
    {
        UIManager.Instance.SetStaminaBarFill(staminaBarAmount);
        UIManager.Instance.SetPowerupButtonActive(powerUpButtonActive);
    }

    /// <summary>
    /// Stops whichever skill coroutines are running and undoes their effects. When isPlayer is
    /// true, it also resets the run speed.
    /// </summary>
    public void StopAllSkills(bool isPlayer)
    {
        if(speedBoostRoutine != null)
        {
            StopCoroutine(speedBoostRoutine);
            RestorePlayerAfterBoost();

            speedBoostRoutine = null;

            // This uses Unity's object truth test, so a missing or destroyed effect is skipped.
            if (controller.boostEffect)
            {
                controller.boostEffect.Stop();
            }

            if(controller.frontTrail.spline != null)
            {
                // Init(null) detaches each trail from its spline before the trail object is
                // hidden.
                controller.frontTrail.Init(null);
            }

            if (controller.frontTrail.gameObject.activeSelf)
            {
                controller.frontTrail.gameObject.SetActive(false);
            }

            if (controller.rearLeftTrail.spline != null)
            {
                controller.rearLeftTrail.Init(null);
            }

            if (controller.rearLeftTrail.gameObject.activeSelf)
            {
                controller.rearLeftTrail.gameObject.SetActive(false);
            }

            if (controller.rearRightTrail.spline != null)
            {
                controller.rearRightTrail.Init(null);
            }


            if (controller.rearRightTrail.gameObject.activeSelf)
            {
                controller.rearRightTrail.gameObject.SetActive(false);
            }

            // Dropping these references makes the next SpeedBoost instantiate fresh trails from
            // the prefabs. With boostEffect null, SpeedBoost no longer plays it.
            controller.boostEffect = null;
            controller.frontTrail = null;
            controller.rearLeftTrail = null;
            controller.rearRightTrail = null;
        }

        if (doubleCandyRoutine != null)
        {
            StopCoroutine(doubleCandyRoutine);
            doubleCandyRoutine = null;
            // A stopped DoubleCandy never reaches its own StopDoubleCandy call, so doubling is
            // ended here.
            CollectableManager.instance.StopDoubleCandy();
        }

        if (magnetRoutine != null)
        {
            StopCoroutine(magnetRoutine);
            // EnableMagnet has no end of its own; stopping it here is how the magnet ends. Its
            // effect closure then sees the null handle and releases the particle.
            magnetRoutine = null;
        }

        ParticleManager.Instance.ReleaseParticle(ParticleManager.Particle.BOOST_SPEEDLINE);
        ParticleManager.Instance.ReleaseParticle(ParticleManager.Particle.BOOST_EXPLOSION);
        ParticleManager.Instance.ReleaseParticle(ParticleManager.Particle.BOOST_COLLECT);
        ParticleManager.Instance.ReleaseParticle(ParticleManager.Particle.DOUBLE_CANDY);

        if(isPlayer)
        {
            // Sets the speed from PlayerController's base run speed rather than adding or
            // subtracting the boost.
            controller.RunSpeed = PlayerController.Instance.RunSpeed;
        }
    }

    /// <summary>
    /// Clears the list and selection and forgets the matching handle without calling StopCoroutine.
    /// Closures that test the handle then treat that skill as ended.
    /// </summary>
    private void RemoveSkill(Enums.LaneObjectType type)
    {
        if(skills.Contains(type))
        {
            skills.Clear();
            SelectSkill(Enums.LaneObjectType.None);

            switch (type)
            {
                case Enums.LaneObjectType.Collectable_SpeedBoost:
                    speedBoostRoutine = null;
                    break;
                case Enums.LaneObjectType.Collectable_DoubleCoins:
                    doubleCandyRoutine = null;
                    break;
                case Enums.LaneObjectType.Collectable_Magnet:
                    magnetRoutine = null;
                    break;
            }
        }
    }

    #endregion

    #region Coroutines

    /// <summary>
    /// Polls every frame until a press arrives, or until the skip cheat is active and has not been
    /// used yet. It then hands over to WaitForInputButtonUp. inputRoutine stays set until the
    /// release is seen, which blocks a second wait from starting.
    /// </summary>
    private IEnumerator WaitForInput()
    {
        while(true)
        {
            if((CheatCodeHandler.Instance.GetCheatCode() == CheatCodeHandler.SKIP_BUTTON_HYPERMAX && cheatUsed == 0) || PlayerInputController.Instance.IsInputDown())
            {
                if(CheatCodeHandler.Instance.GetCheatCode() == CheatCodeHandler.SKIP_BUTTON_HYPERMAX)
                {
                    cheatUsed++;
                    // The cheat path stops every running skill and resets the run speed before
                    // doing anything else.
                    StopAllSkills(true);
                }

                // The selected skill is fired only while a CountDown invoke is still pending.
                // Cancelling it first keeps CountDown from ending this wait afterwards.
                if(IsInvoking(nameof(CountDown)))
                {
                    CancelInvoke(nameof(CountDown));
                    UseSelectedSkill();
                }

                StartCoroutine(WaitForInputButtonUp());
                break;
            }

            yield return null;
        }
    }

    /// <summary>
    /// Yields General.SKILL_USE_THRESHOLD, announces ON_POWERUP_USE, and starts the input wait
    /// unless one is already running.
    /// </summary>
    private IEnumerator WaitAndRequestSkill(int inputType)
    {
        yield return General.SKILL_USE_THRESHOLD;

        PlayerController.Instance.AnnounceEvent(Enums.PlayerEvent.ON_POWERUP_USE);

        if (inputRoutine == null)
        {
            inputRoutine = StartCoroutine(WaitForInput());
        }
    }

    /// <summary>
    /// Waits 0.3 s, then polls each frame for a release, or for the cheat's second step. It then
    /// stops and clears inputRoutine so that a later request can start a new wait.
    /// </summary>
    private IEnumerator WaitForInputButtonUp()
    {
        yield return new WaitForSeconds(0.3f);

        while(true)
        {
            if((CheatCodeHandler.Instance.GetCheatCode() == CheatCodeHandler.SKIP_BUTTON_HYPERMAX && cheatUsed == 1) || PlayerInputController.Instance.GetInputUp())
            {
                if(CheatCodeHandler.Instance.GetCheatCode() == CheatCodeHandler.SKIP_BUTTON_HYPERMAX && cheatUsed == 1)
                {
                    cheatUsed++;
                }

                if(inputRoutine != null)
                {
                    StopCoroutine(inputRoutine);
                    inputRoutine = null;
                }

                break;
            }

            yield return null;
        }
    }

    /// <summary>
    /// When invoked, this ends a pending input wait and clears its handle.
    /// </summary>
    private void CountDown()
    {
        if (inputRoutine != null)
        {
            StopCoroutine(inputRoutine);
            inputRoutine = null;
        }
    }

    /// <summary>
    /// The loop body runs once; the break at its end leaves it. If the player cannot jump when it
    /// starts, regen is turned back on and the 1.5× bonus removed until jumping is possible again.
    /// It then doubles candy for SPEED_BOOST_DURATION seconds.
    /// </summary>
    private IEnumerator DoubleCandy()
    {
        while(true)
        {
            if(!PlayerController.Instance.CanJump)
            {
                staminaRegen = true;
                PlayerController.Instance.RemoveObstacleBonusEffect(PlayerController.BonusEffectType.XMULTIPLIER_1POINT5);

                while(!PlayerController.Instance.CanJump)
                {
                    yield return null;
                }

                staminaRegen = false;
                PlayerController.Instance.AddObstacleBonusEffect(PlayerController.BonusEffectType.XMULTIPLIER_1POINT5);
            }

            // staminaRegen stays false for the whole doubling window, so a spend does not cut it
            // and a pending RemoveExtraStamina will refill.
            staminaRegen = false;

            EffectPlayer doubleCandy = null;

            // The closure checks doubleCandyRoutine, so the particle is replayed while the
            // coroutine runs and released once the handle is nulled at its end or by
            // StopAllSkills.
            doubleCandy = new EffectPlayer(0.2f, () =>
            {
                bool playing = doubleCandyRoutine != null;
                doubleCandy.isPlaying = playing;

                if (playing)
                {
                    ParticleManager.Instance.PlayParticle(ParticleManager.Particle.DOUBLE_CANDY, General.player.transform.position + Vector3.up, Quaternion.identity, General.player.transform);
                }
                else
                {
                    ParticleManager.Instance.ReleaseParticle(ParticleManager.Particle.DOUBLE_CANDY);
                }
            });

            doubleCandy.isRepeat = true;
            doubleCandy.effectAction();
            effectPlayers.Add(doubleCandy);

            CollectableManager.instance.DoubleCandy();
            yield return new WaitForSeconds(General.SPEED_BOOST_DURATION);
            CollectableManager.instance.StopDoubleCandy();

            // When the window ends, regen is turned back on and both candy-related bonus effects
            // are removed.
            staminaRegen = true;
            PlayerController.Instance.RemoveObstacleBonusEffect(PlayerController.BonusEffectType.XMULTIPLIER_1POINT5);
            PlayerController.Instance.RemoveObstacleBonusEffect(PlayerController.BonusEffectType.XADD_50);
            break;
        }

        // Nulling the handle lets the effect closure see the end on its next tick. The direct
        // release clears the particle at once.
        doubleCandyRoutine = null;
        ParticleManager.Instance.ReleaseParticle(ParticleManager.Particle.DOUBLE_CANDY);
    }

    /// <summary>
    /// Runs until StopCoroutine is called on it. Each frame it drags collectables in a box ahead of
    /// the runner toward the player, then attracts those already within the magnet radius.
    /// </summary>
    private IEnumerator EnableMagnet()
    {
        bool powerUpActive = false;

        PlayerController player = PlayerController.Instance;

        Vector3 magnetOffset = new Vector3(0, 0.3f, -0.8f);
        Transform magnetPlayerParent = General.player.transform;

        while (true)
        {
            // The flag makes the repeating magnet effect be created only on the first pass.
            if(!powerUpActive)
            {
                EffectPlayer magnetEffect = null;

                magnetEffect = new EffectPlayer(0.2f, () =>
                {
                    bool isActive = magnetRoutine != null;
                    magnetEffect.isPlaying = isActive;

                    if (isActive)
                    {
                        ParticleManager.Instance.PlayParticle(ParticleManager.Particle.MAGNET_EXPLOSION, player.transform.position + magnetOffset, magnetPlayerParent.transform.rotation, null);
                        ParticleManager.Instance.PlayParticle(ParticleManager.Particle.MAGNET, player.transform.position + Vector3.up, Quaternion.identity, magnetPlayerParent);
                    }
                    else
                    {
                        ParticleManager.Instance.ReleaseParticle(ParticleManager.Particle.MAGNET);
                    }
                });
                powerUpActive = true;
                magnetEffect.isRepeat = true;
                magnetEffect.effectAction();
                effectPlayers.Add(magnetEffect);
            }

            Vector3 playerPosition = player.transform.position;

            // The box is centred 10 ahead of the player at height 1, with half extents 1.5, 1 and
            // 8 on world axes. It therefore covers 2 to 18 units ahead, within 1.5 to either side,
            // and heights 0 to 2.
            Collider[] nearbyObjects = Physics.OverlapBox(
                     new Vector3(playerPosition.x, 1, (playerPosition.z + 10f)),
                     new Vector3(1.5f, 1, 8),
                     Quaternion.identity,
                     PlayerController.Instance.Runner.CoinLayer,
                     QueryTriggerInteraction.Collide);

            foreach (Collider col in nearbyObjects)
            {
                LaneObject laneObj = col.GetComponent<LaneObject>();
                Collectable collectible = laneObj.GetComponent<Collectable>();
                
                if(collectible != null && !collectible.IsAnimating)
                {
                    Vector3 colVector = col.transform.position;

                    // Each frame moves the item 5% of the remaining distance to a point just above
                    // the player. An item 10 units away moves 0.5 this frame, so the pull depends
                    // on frame rate.
                    col.transform.position = Vector3.Lerp(colVector, player.transform.position + new Vector3(0, 0.1f, 0), 0.05f);
                }
            }

            // The radius is doubled here and halved again inside MagnetCollectCoin, so the sphere
            // radius equals magnetRadius. For example, a radius of 3 is passed as 6 and tested as
            // 3.0.
            MagnetCollectCoin(ResLoad.instance.GeneralConfigs.defaultPowerUpConfig.magnetRadius * 2);

            yield return null;
        }
    }

    private void MagnetCollectCoin(int diameter)
    {
        // Collectables that the pull brought within the diameter around the runner fly to it and are taken.
        Collider[] nearbyObjects = Physics.OverlapSphere(General.player.transform.position + Vector3.up, diameter * 0.5f,
            PlayerController.Instance.Runner.CoinLayer, QueryTriggerInteraction.Collide);

        foreach (Collider col in nearbyObjects)
        {
            Collectable collectible = col.GetComponent<Collectable>();

            if (collectible != null && !collectible.IsAnimating)
            {
                // The IsAnimating check skips items already flying, so each item is handed to
                // AttractedToMagnet only once.
                collectible.AttractedToMagnet(General.player.transform);
            }
        }
    }

    /// <summary>
    /// Advances the refill by one frame: it subtracts deltaTime from staminaSecondsSpent and sets
    /// stamina to fullStaminaInSeconds minus what is left. For example, with 10 full and 2.5 left,
    /// stamina becomes 7.5. Once the count drops below zero, it fills the meter, turns regen off
    /// and stops.
    /// </summary>
    private IEnumerator RegainStamina()
    {
        fullStaminaInSeconds = General.LevelBalance.StaminaSecondsToFull;
        staminaSecondsSpent -= Time.deltaTime;

        if (playerStamina < maxStamina)
        {
            if (staminaSecondsSpent < 0)
            {
                playerStamina = maxStamina;
                staminaRegen = false;
                yield break;
            }
            else
            {
                playerStamina = fullStaminaInSeconds - staminaSecondsSpent;
            }
        }

        if (playerStamina < maxStamina)
        {
            // While still below full, a refill is scheduled after extraStaminaGap.
            Invoke(nameof(RemoveExtraStamina), extraStaminaGap);
        }

        UpdateUI(playerStamina);

        yield return null;
    }

    /// <summary>
    /// Sets up a boost: it disables player colliders, removes weak obstacles, adds four bonus
    /// effects, raises the speed and shows trails. It then runs a countdown effect for
    /// SPEED_BOOST_DURATION that reports hits and pickups on each tick. When the countdown's action
    /// is gone, colliders are re-enabled. Stopping this coroutine from outside skips that step,
    /// which is why those paths call RestorePlayerAfterBoost.
    /// </summary>
    private IEnumerator SpeedBoost()
    {
        int colliderCount = 0;
        int multiHitCount = 0;
        int totalPickUpCount = 0;
        Vector3 boostOffset = new Vector3(0, 0.3f, -0.8f);

        UIManager.Instance.SetBoostCount(colliderCount);
        UIManager.Instance.ShowBoostCount(true);

        ParticleManager.Instance.PlayParticle(ParticleManager.Particle.BOOST_EXPLOSION, General.player.transform.position + boostOffset, General.player.transform.rotation, null);
        ParticleManager.Instance.PlayParticle(ParticleManager.Particle.BOOST_SPEEDLINE, General.player.transform.position + Vector3.up, Quaternion.identity, General.player.transform);

        FieldInfo field = typeof(MainCharacterController).GetField("playerColliders", BindingFlags.Static | BindingFlags.NonPublic);

        Collider[] colliders = (Collider[])field.GetValue(controller);

        // The player's colliders stay disabled until the countdown's effectAction becomes null or
        // the boost is stopped.
        foreach(Collider col in colliders)
        {
            col.enabled = false;
        }

        PlayerController.Instance.RemoveObstaclesBaseOnBlockProperty(Enums.BlockProperty.SpeedyWeak, true);
        PlayerController.Instance.AddObstacleBonusEffect(PlayerController.BonusEffectType.XADD_250);
        PlayerController.Instance.AddObstacleBonusEffect(PlayerController.BonusEffectType.COMBO_3_4_5_X5);
        PlayerController.Instance.AddObstacleBonusEffect(PlayerController.BonusEffectType.COMBO_6_7_8_X4);
        PlayerController.Instance.AddObstacleBonusEffect(PlayerController.BonusEffectType.COMBO_9_10_X3);

        // Adds a share of the base speed. For example, base 10 and coefficient 0.5 give 15.
        // BoostEnd and StopAllSkills set the speed back rather than subtracting.
        controller.RunSpeed += (PlayerController.Instance.RunSpeed * General.SPEED_BOOST_COEFFICIENT);
        if (controller.boostEffect)
        {
            controller.boostEffect.Play();
        }

        // A trail is built from the prefab only when the reference is missing, for example after
        // StopAllSkills nulled it. Otherwise the hidden trail is reactivated and bound to the
        // current spline again.
        if (controller.frontTrail == null)
        {
            controller.frontTrail = Instantiate(controller.frontTrailPrefabBoost).GetComponent<TrailRenderer>();
            controller.frontTrail.transform.SetParent(controller.frontTrailObject);
            controller.frontTrail.transform.localPosition = Vector3.zero;
            controller.frontTrail.transform.rotation = controller.frontTrailObject.rotation;

            SplineComputer spline1 = PlayerController.Instance.GetComponent<SplineFollower>().spline;
            controller.frontTrail.Init(spline1);
        }
        else
        {
            controller.frontTrail.gameObject.SetActive(true);
            controller.frontTrail.Init(PlayerController.Instance.GetComponent<SplineFollower>().spline);
        }

        // The rear trails get new offset splines only when at least one of them was just
        // instantiated. Reused trails keep the splines they already had.
        bool initializeRearTrails = false;

        if (controller.rearLeftTrail == null)
        {
            controller.rearLeftTrail = Instantiate(controller.rearLeftTrailPrefabBoost).GetComponent<TrailRenderer>();
            initializeRearTrails = true;
        }
        else
        {
            controller.rearLeftTrail.gameObject.SetActive(true);
        }

        controller.rearLeftTrail.transform.SetParent(controller.rearLeftTrailObject);
        controller.rearLeftTrail.transform.localPosition = Vector3.zero;

        if (controller.rearRightTrail == null)
        {
            controller.rearRightTrail = Instantiate(controller.rearRightTrailPrefabBoost).GetComponent<TrailRenderer>();
            initializeRearTrails = true;
        }
        else
        {
            controller.rearRightTrail.gameObject.SetActive(true);
        }

        controller.rearRightTrail.transform.SetParent(controller.rearRightTrailObject);
        controller.rearRightTrail.transform.localPosition = Vector3.zero;

        if(initializeRearTrails)
        {
            // Each trail gets its own clone of the runner's spline, so moving its points leaves
            // the real path unchanged.
            var split = PlayerController.Instance.Runner.Spline.Clone();

            float rearOffsetZ = controller.rearRightTrailObject.position.z - transform.position.z;
            float rearOffsetX = controller.rearRightTrailObject.position.x - transform.position.x;
            float localY = controller.rearRightTrailObject.localPosition.y;
            float offsetYMin = General.SPEED_BOOST_RAY_OFFFSET_Y_AIR_MIN;
            float offsetYInterval = General.SPEED_BOOST_RAY_OFFSET_Y_AIR_INTERVAL;

            for (int i = 0; i < split.pointCount; i++)
            {
                SplinePoint point = split.points[i];

                // Each point is shifted by the trail anchor's world x and z offset from this
                // object. Its height is replaced outright: (localY − min) / interval when the
                // anchor sits above 0.3, otherwise the grounded constant. For example, localY 0.8,
                // min 0.2 and interval 2 give 0.3.
                point.position = new Vector3(split.GetPoint(i).position.x + rearOffsetX,
                    (localY > 0.3f ? (localY - offsetYMin) / offsetYInterval : General.SPEED_BOOST_RAY_OFFSET_Y_GROUNDED),
                     split.GetPoint(i).position.z + rearOffsetZ);
                split.SetPoint(i, point);
            }

            controller.rearLeftTrail.Init(split);

            // A fresh clone is built the same way for the right trail, so the two trails never
            // share one spline.
            split = PlayerController.Instance.Runner.Spline.Clone();

            rearOffsetZ = controller.rearRightTrailObject.position.z - transform.position.z;
            rearOffsetX = controller.rearRightTrailObject.position.x - transform.position.x;
            localY = controller.rearRightTrailObject.localPosition.y;
            offsetYMin = General.SPEED_BOOST_RAY_OFFFSET_Y_AIR_MIN;
            offsetYInterval = General.SPEED_BOOST_RAY_OFFSET_Y_AIR_INTERVAL;

            for (int i = 0; i < split.pointCount; i++)
            {
                SplinePoint point = split.points[i];

                point.position = new Vector3(split.GetPoint(i).position.x + rearOffsetX,
                    (localY > 0.3f ? (localY - offsetYMin) / offsetYInterval : General.SPEED_BOOST_RAY_OFFSET_Y_GROUNDED),
                     split.GetPoint(i).position.z + rearOffsetZ);
                split.SetPoint(i, point);
            }

            controller.rearRightTrail.Init(split);
        }

        // This is set only after setup, so BoostStart and BoostEnd events that arrive earlier are
        // ignored.
        boosting = true;
        UIManager.Instance.ShowSpeedBoostLevel(true);

        EffectPlayer countdown = null;

        countdown = new EffectPlayer(General.SPEED_BOOST_DURATION, delegate()
        {
            countdown.isPlaying = true;

            if(speedBoostRoutine != null)
            {
                // Shows the remaining fraction: a counter of 3 out of a duration of 6 gives a bar
                // at 0.5.
                UIManager.Instance.SetSpeedBoostLevel(countdown.counter / General.SPEED_BOOST_DURATION);

                // When time runs out, BoostEnd resets speed and the handle, and the effect stops
                // playing.
                if (countdown.counter <= 0)
                {
                    BoostEnd();
                    countdown.isPlaying = false;
                    return;
                }
            }
            else
            {
                // If the handle was nulled elsewhere, the countdown only stops playing.
                countdown.isPlaying = false;
                return;
            }

            ParticleManager.Instance.SetMinMaxParticleSpeed(ParticleManager.Particle.BOOST_COLLECT, false, 3, 10, 50, 10);

            float offsetY = 0.5f;

            var collectLocation = PlayerController.Instance.transform.position + new Vector3(0, offsetY);


            // A temporary bonus dummy is spawned at the player and destroyed after one second.
            UnityEngine.Object.Destroy(UnityEngine.Object.Instantiate(General.OBSTACLE_DUMMY_BONUS_PREFAB, collectLocation, General.OBSTACLE_DUMMY_BONUS_PREFAB.transform.rotation), 1.0f);

            collectLocation = new Vector3(collectLocation.x + 1f, collectLocation.y + 1.9f, collectLocation.z);

            var particle = ParticleManager.Instance.PlayParticle(ParticleManager.Particle.BOOST_COLLECT, collectLocation,
                Quaternion.LookRotation(controller.transform.rotation * Vector3.left));


            // The counters grow during the boost, so only the increase since the last tick is
            // reported. For example, Crushables.Count 5 with 3 already seen adds 2 and sets the UI
            // to 5.
            int addColliderCount = controller.Crushables.Count - colliderCount;

            if (addColliderCount > 0)
            {
                colliderCount += addColliderCount;
                UIManager.Instance.SetBoostCount(colliderCount);

                PlayerController.Instance.AddUIEvent(() =>
                {
                    // UI events can run after this component is destroyed, and Unity's null check
                    // skips the animation then.
                    if(this != null)
                    {
                        UIManager.Instance.TriggerBoostCountFriendlyAnimation();
                    }
                });
            }

            int multiHitAdd = controller.MultiHitsCounter - multiHitCount;

            if(multiHitAdd > 0)
            {
                multiHitCount += multiHitAdd;
                UIManager.Instance.SetMultiHitCount(multiHitCount);

                PlayerController.Instance.AddCustomEvent(Enums.PlayerEvent.ON_MULTIHIT, multiHitCount);

                PlayerController.Instance.AddUIEvent(() =>
                {
                    if(this != null)
                    {
                        UIManager.Instance.TriggerMultiHitCountFriendlyAnimation();
                    }
                });
            }

            // Pickups are reported as a running total since the boost began, not per tick.
            int pickUpAdd = controller.PickUpsCounter - totalPickUpCount;

            if (pickUpAdd > 0)
            {
                totalPickUpCount += pickUpAdd;
                PlayerController.Instance.AddCustomEvent(Enums.PlayerEvent.ON_PICK_UP_COIN, totalPickUpCount);
            }

        });

        countdown.isRepeat = true;
        // Running the counter with zero elapsed time before the first action sets up its starting
        // state without using up any boost time.
        countdown.UpdateCounter(0);
        countdown.effectAction();
        effectPlayers.Add(countdown);

        // Waits frame by frame until the countdown's action is cleared, the same condition Update
        // uses to drop the effect.
        while(countdown.effectAction != null)
        {
            yield return null;
        }

        foreach (Collider col in colliders)
        {
            col.enabled = true;
        }

        yield return null;
    }

    #endregion
}
