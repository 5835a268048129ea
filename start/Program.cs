// The host's part: what each scene holds, as the scene files would, then the stand-in's frame loop.
using System;
using System.Reflection;
using Cinemachine;
using Prirarix.Base;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds in code the objects each scene and resource path holds: Register hands Host one factory
/// per resource path and one builder per scene name. The helpers share two patterns: Child makes a
/// named child under a parent and returns its component, and Set writes fields by reflection,
/// non-public ones included. Several builders deactivate a GameObject while wiring it and
/// reactivate it afterwards, so components that read their fields in Awake find them already set.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Creates a GameObject called name under parent; passing false to SetParent keeps its local
    /// position, rotation and scale as they are rather than preserving a world pose.
    /// </summary>
    static T Child<T>(GameObject parent, string name) where T : Component
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        // GetComponent is tried first so a component the new object already has, such as its
        // Transform, is returned rather than added a second time.
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    // A scene file sets serialized private fields too.
    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

    /// <summary>
    /// Adds a TextMeshProUGUI child; with a key, a LocTextUI on the same object gets it, while null
    /// leaves the text for code to fill. The result is typed TMP_Text, so callers that need
    /// TextMeshProUGUI cast it back, as RacePanels does.
    /// </summary>
    static TMP_Text Label(GameObject parent, string name, string locKey)
    {
        var text = Child<TextMeshProUGUI>(parent, name);
        if (locKey != null) text.gameObject.AddComponent<LocTextUI>().LocalizationKey = locKey;
        return text;
    }

    /// <summary>
    /// Builds the cheat canvas under parent: the open button sits directly on the canvas, the close
    /// button and unlimited-energy toggle inside Panel, and the difficulty and theme cheats beside
    /// Panel, each with a label its code fills.
    /// </summary>
    static void CheatPanel(GameObject parent)
    {
        var canvas = Child<Canvas>(parent, "Cheats");
        var cheats = canvas.gameObject.AddComponent<CheatController>();
        var panel = new GameObject("Panel");
        panel.transform.SetParent(canvas.transform, false);
        Set(cheats, "OpenBtn", Child<Button>(canvas.gameObject, "OpenBtn"));
        Set(cheats, "CloseBtn", Child<Button>(panel, "CloseBtn"));
        Set(cheats, "UnlimitedEnergyBtn", Child<Toggle>(panel, "UnlimitedEnergyBtn"));
        Set(cheats, "Panel", panel);
        // Their Update reads the keys and refreshes the labels every frame: they stay active beside the panel.
        var difficulty = Child<CheatDifficulty>(canvas.gameObject, "CheatDifficulty");
        Set(difficulty, "nameTxt", Label(difficulty.gameObject, "DifficultyLabel", null));
        var theme = Child<CheatTheme>(canvas.gameObject, "CheatTheme");
        Set(theme, "nameTxt", Label(theme.gameObject, "ThemeLabel", null));
        // Hidden only after every reference is set; OpenBtn lies outside Panel, so it stays
        // visible to open the panel again.
        panel.SetActive(false);
    }

    // The missions list: its entries (UIMission's fields), the claim popup and the reward set's popup.
    static void MissionPrefabs()
    {
        // Each factory builds a fresh entry when invoked; MissionList loads these two paths back
        // with Resources.Load as the missions panel's entry prefabs.
        Host.RegisterResource("UI/MissionType1", () => MissionEntry<UIMissionType1>("MissionType1"));
        Host.RegisterResource("UI/MissionType2", () => MissionEntry<UIMissionType2>("MissionType2"));
        Host.RegisterResource("UI/ClaimRewardPopup", () =>
        {
            var root = new GameObject("ClaimRewardPopup");
            root.AddComponent<RectTransform>();
            root.AddComponent<CanvasGroup>();
            var popup = root.AddComponent<ClaimRewardPopup>();
            popup.Background = Child<Image>(root, "Background").gameObject;
            popup.Popup = Child<RectTransform>(root, "Popup").gameObject;
            popup.CoinText = Label(popup.Popup, "ClaimCoinText", null);
            popup.ClaimBtn = Child<Button>(popup.Popup, "PopupClaimBtn");
            // The claim button calls the popup's ClaimClose directly, with no InputListener in
            // between, unlike the controls built by Control.
            popup.ClaimBtn.onClick.AddListener(popup.ClaimClose);
            Label(popup.ClaimBtn.gameObject, "PopupClaimLabel", "txt_claim");
            return root;
        });
        // Only an image child and no script; MissionSets points missionRewardSet1 at this path.
        Host.RegisterResource("UI/MissionRewardSet1", () =>
        {
            var root = new GameObject("MissionRewardSet1");
            Child<Image>(root, "RewardArt");
            return root;
        });
    }

    /// <summary>
    /// Builds one mission list entry of type T and fills UIMission's fields by name with Set, so
    /// every string here must match a field name exactly: a misspelt one finds no field and
    /// SetValue on it throws. The Claim and Open buttons are wired straight to the entry's own
    /// methods.
    /// </summary>
    static GameObject MissionEntry<T>(string name) where T : UIMission
    {
        var root = new GameObject(name);
        root.AddComponent<RectTransform>();
        var entry = root.AddComponent<T>();
        var stars = Child<RectTransform>(root, "StarsGroup").gameObject;
        Set(entry, "StarsGroup", stars);
        // i runs 1 to 3, giving Star1, Star2 and Star3, each with a CanvasGroup, stored in the
        // fields of the same names.
        for (int i = 1; i <= 3; i++)
        {
            var star = Child<Image>(stars, "Star" + i);
            star.gameObject.AddComponent<CanvasGroup>();
            Set(entry, "Star" + i, star.gameObject);
        }
        Set(entry, "Title", Label(root, "Title", null));
        foreach (var icon in new[] { "LockIcon", "OmnomIcon", "CheckIcon" })
            Set(entry, icon, Child<Image>(root, icon).gameObject);
        var reward = Child<RectTransform>(root, "RewardGroup").gameObject;
        Set(entry, "RewardGroup", reward);
        Set(entry, "RewardTxt", Label(reward, "RewardTxt", null));
        var claim = Child<Button>(root, "MissionClaimBtn");
        // Claim and Open are wired here on the entry object itself, so each copy made from this
        // prefab calls its own entry.
        claim.onClick.AddListener(entry.Claim);
        Label(claim.gameObject, "ClaimLabel", "txt_claim");
        Set(entry, "ClaimBtn", claim);
        var open = Child<Button>(root, "MissionOpenBtn");
        open.onClick.AddListener(entry.Open);
        Set(entry, "OpenBtn", open);
        return root;
    }

    /// <summary>
    /// Fills the missions panel: a scroll view whose content is ScrollingContent, the two entry
    /// prefabs and the claim popup loaded from the paths MissionPrefabs registers, and the coin
    /// counter.
    /// </summary>
    static void MissionList(UiCanvas_Mission panel)
    {
        var scroll = Child<ScrollRect>(panel.gameObject, "MissionScroll");
        scroll.content = Child<RectTransform>(scroll.gameObject, "ScrollingContent");
        Set(panel, "ScrollRect", scroll);
        Set(panel, "ScrollingContent", scroll.content.transform);
        // These loads find the objects only because MissionPrefabs registered the same paths
        // during Register.
        Set(panel, "MissionType1Prefab", Resources.Load<UIMissionType1>("UI/MissionType1"));
        Set(panel, "MissionType2Prefab", Resources.Load<UIMissionType2>("UI/MissionType2"));
        panel.claimReward = Resources.Load<ClaimRewardPopup>("UI/ClaimRewardPopup");
        // CoinUIController's Awake reads its texts: they are set while its object is inactive.
        var coins = Child<RectTransform>(panel.gameObject, "Coins").gameObject;
        coins.SetActive(false);
        var coinUI = coins.AddComponent<CoinUIController>();
        Set(coinUI, "CoinText", Label(coins, "CoinText", null));
        var coinAdd = Label(coins, "CoinAddText", null);
        coinAdd.gameObject.AddComponent<CanvasGroup>();
        Set(coinUI, "CoinAddText", coinAdd);
        // Reactivated only after both texts are assigned, then handed to the panel.
        coins.SetActive(true);
        Set(panel, "coinUIController", coinUI);
    }

    // The menu scene's side-quest set 1 and its reward popup.
    static void MissionSets()
    {
        // The GameConfiguration must already exist: InitScene adds it just before calling
        // MissionSets, and FindObjectOfType finding none makes this line throw.
        UnityEngine.Object.FindObjectOfType<Drarofen.GameConfiguration>().SideQuestSet = 1;
        var sequences = new GameObject("SequenceManager").AddComponent<UI.Sequences.Mission.SequenceManager>();
        sequences.testMonoBehavior = sequences.gameObject.AddComponent<UI.Sequences.Mission.MissionRewardSets>();
        // Loaded from the path MissionPrefabs registers; only set 1 is wired, matching
        // SideQuestSet 1 above.
        sequences.testMonoBehavior.missionRewardSet1 = Resources.Load<GameObject>("UI/MissionRewardSet1");
    }

    // The HUD's mission counter (hidden unless a mission is played) and the boss health bar (shown by the fight).
    static void MissionHud(UiCanvas_GamePlay panel)
    {
        var counter = Child<RectTransform>(panel.gameObject, "MissionCounterUI").gameObject;
        // Made inactive before MissionCounterUI is added, so the component's Awake waits until the
        // counter is first activated, by which time every field below is set.
        counter.SetActive(false);
        var ui = panel.MissionCounterUI = counter.AddComponent<MissionCounterUI>();
        ui.MissionTitle = Label(counter, "MissionTitle", null);
        Set(ui, "Detail", Label(counter, "MissionDetail", null));
        ui.ProgressText = Label(counter, "MissionProgressText", null);
        ui.ProgressBar = Child<Slider>(counter, "MissionProgressBar");
        var stars = Child<RectTransform>(counter, "MissionStars").gameObject;
        Set(ui, "StarsObject", stars);
        // The Star1Color to Star3Color fields point at the MissionStar1 to MissionStar3 images.
        for (int i = 1; i <= 3; i++)
            Set(ui, "Star" + i + "Color", Child<Image>(stars, "MissionStar" + i).gameObject);
        foreach (var icon in new[] { "EnemyDefeatIcon", "BossDefeatIcon", "CoinIcon", "RunDistanceIcon" })
            Set(ui, icon, Child<Image>(counter, icon).gameObject);
        ui.MissionFlyUI = Child<RectTransform>(counter, "MissionFlyUI").gameObject;
        ui.flyPointGroup = Child<RectTransform>(counter, "MissionFlyPoints").gameObject;
        var health = panel.BossHealthUI = Child<BossHealthUI>(panel.gameObject, "BossHealthUI");
        health.GreenBar = Child<Image>(health.gameObject, "BossHealthBar");
        health.RedBar = Child<Image>(health.gameObject, "BossHealthBack");
        health.gameObject.SetActive(false);
    }

    // The run scene's mission parts: the tracker and the game end.
    static void MissionRun()
    {
        new GameObject("MissionTracker").AddComponent<MissionTracker>();
        new GameObject("GameplayManager").AddComponent<GameplayManager>();
    }

    // The game-over panel's mission results: complete (stars, coins) and failed (coins, restart, close).
    static void MissionResult(UiCanvas_GameOver panel)
    {
        var complete = panel.MissionComplete = Child<MissionCompleteController>(panel.gameObject, "MissionComplete");
        // Both result views start inactive; UiCanvas_GameOver.init activates MissionComplete when
        // stars is above 0 and MissionFail otherwise.
        complete.gameObject.SetActive(false);
        complete.Background = Child<CanvasGroup>(complete.gameObject, "CompleteBackground");
        complete.MissionNameText = Child<CanvasGroup>(complete.gameObject, "CompleteMissionName");
        complete.MissionTitleText = Label(complete.MissionNameText.gameObject, "CompleteTitle", null);
        complete.CompleteText = Child<CanvasGroup>(complete.gameObject, "CompleteText");
        Label(complete.CompleteText.gameObject, "CompleteLabel", "txt_mission_complete");
        complete.StarsGroup = Child<RectTransform>(complete.gameObject, "CompleteStars").gameObject;
        complete.Star1 = Child<CanvasGroup>(complete.gameObject, "CompleteStar1");
        complete.Star2 = Child<CanvasGroup>(complete.gameObject, "CompleteStar2");
        complete.Star3 = Child<CanvasGroup>(complete.gameObject, "CompleteStar3");
        complete.CoinGroup = Child<RectTransform>(complete.gameObject, "CompleteCoins").gameObject;
        complete.CoinText = Label(complete.CoinGroup, "CompleteCoinText", null);
        complete.AdsButton = Child<RectTransform>(complete.gameObject, "CompleteAdsButton").gameObject.AddComponent<Button>();
        var fail = panel.MissionFail = Child<MissionFailController>(panel.gameObject, "MissionFail");
        fail.gameObject.SetActive(false);
        fail.Background = Child<CanvasGroup>(fail.gameObject, "FailBackground");
        // The tweens move these as RectTransforms.
        fail.FailText = Child<RectTransform>(fail.gameObject, "FailText").gameObject;
        Label(fail.FailText, "FailLabel", "txt_mission_failed");
        fail.MissionTitleText = Label(fail.gameObject, "FailTitle", null);
        fail.CoinGroup = Child<RectTransform>(fail.gameObject, "FailCoins").gameObject;
        fail.CoinGroup.AddComponent<CanvasGroup>();
        fail.CoinText = Label(fail.CoinGroup, "FailCoinText", null);
        fail.AdsButton = Child<RectTransform>(fail.gameObject, "FailAdsButton").gameObject.AddComponent<Button>();
        // Restart calls Main.LoadMenuScene with RestartMission as its first argument, the same
        // target and argument as the home panel's free run control.
        var restart = Control(fail.gameObject, "MissionRestartButton", Main.instance.gameObject, "Main", "LoadMenuScene", Prirarix.Input.ID.Button_RestartRunClicked);
        restart.GetComponent<InputListener>().SetArg1("RestartMission");
        Label(restart, "MissionRestartLabel", "txt_restart");
        fail.RestartButton = restart.AddComponent<Button>();
        // Close goes through UiCanvas_GameOver.closeButton_Clicked, which then shows the home
        // panel.
        var close = Control(fail.gameObject, "MissionCloseButton", panel.gameObject, "UiCanvas_GameOver", "closeButton_Clicked", Prirarix.Input.ID.Button_RestartRunCloseClicked);
        Label(close, "MissionCloseLabel", "txt_close");
        fail.CloseButton = close.AddComponent<Button>();
    }

    // The boss fight: the boss (its controller, Animator, hit box and state behaviours), the rocket the runner takes
    // (lane type 501) and the trap the boss drops (500).
    static void BossPrefabs()
    {
        Host.RegisterResource("Bosses/SpiderSpaceship", () =>
        {
            var boss = new GameObject("SpiderSpaceship");
            // Built inactive and activated only once every state behaviour has its BossState, so
            // components that read their setup in Awake or OnEnable see complete fields.
            boss.SetActive(false);
            var controller = boss.AddComponent<BossController>();
            boss.AddComponent<Animator>();
            controller.Collider = boss.AddComponent<BoxCollider>();
            // The default 1x1x1 box centred 2 up spans heights 1.5 to 2.5.
            controller.Collider.center = new Vector3(0f, 2f, 0f);
            controller.BossModel = Child<Transform>(boss, "Model").gameObject;
            boss.AddComponent<BossWakeup>().BossState = BossState.Wakeup;
            boss.AddComponent<BossIdle>().BossState = BossState.Idle;
            boss.AddComponent<BossJump>().BossState = BossState.Jump;
            boss.AddComponent<BossMoveLeft>().BossState = BossState.ChangeLaneLeft;
            boss.AddComponent<BossMoveRight>().BossState = BossState.ChangeLaneRight;
            boss.AddComponent<BossDropTrap>().BossState = BossState.DropObstacle;
            boss.AddComponent<BossDefeated>().BossState = BossState.Defeat;
            boss.SetActive(true);
            return boss;
        });
        Host.RegisterResource("Collectables/BossFightRocket", () =>
        {
            // A trigger off the Ground layer: the runner's cast passes it, the physics step meets it.
            var rocket = LaneObjectPrefab("BossFightRocket", Enums.LaneObjectType.Collectable_BossFightRocket, new Vector3(0f, 1f, 0f), new Vector3(1f, 1f, 1f));
            // Layer 0, Unity's Default layer, replaces the GroundLayer that LaneObjectPrefab set.
            rocket.gameObject.layer = 0;
            rocket.MyCollider.isTrigger = true;
            // Unity reports trigger contacts only when a Rigidbody is involved; kinematic keeps
            // forces from moving the rocket.
            rocket.gameObject.AddComponent<Rigidbody>().isKinematic = true;
            var projectile = rocket.gameObject.AddComponent<BossFightProjectile>();
            projectile.Model = Child<Transform>(rocket.gameObject, "Model").gameObject;
            // Both curves start and end at 0 and peak halfway, at 1 for x and at 3 for y.
            projectile.trajectoryX = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
            projectile.trajectoryY = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 3), new Keyframe(1, 0));
            return rocket.gameObject;
        });
        Host.RegisterResource("BossFight/Obstacle_Flame", () =>
        {
            // The box spans heights 0 to 3 and is 2 wide.
            var flame = LaneObjectPrefab("Obstacle_Flame", Enums.LaneObjectType.BossFight_Obstacle_Flame, new Vector3(0f, 1.5f, 0f), new Vector3(2f, 3f, 1f));
            flame.gameObject.AddComponent<BossFightObstacle>().type = Enums.LaneObjectType.BossFight_Obstacle_Flame;
            return flame.gameObject;
        });
    }

    // The runner: its controllers, the stand and slide colliders, a body and an animated model.
    static GameObject Player()
    {
        var player = new GameObject("Player");
        var character = player.AddComponent<MainCharacterController>();
        var runner = player.AddComponent<BasicRunnerController>();
        character.BasicRunner = runner;
        // GetComponent, not AddComponent: a SphereCollider must already be on the player once the
        // two controllers are added, or the next line throws.
        runner.StandCollider = player.GetComponent<SphereCollider>();
        // The stand sphere, radius 1 centred at 1, spans heights 0 to 2; the slide capsule below,
        // radius 0.5 centred at 0.5 and laid along z, spans 0 to 1. Against Barrier_High, which
        // spans 1.5 to 3, the standing runner hits and the sliding one passes under; Barrier_Low,
        // 0 to 1, meets both.
        runner.StandCollider.center = new Vector3(0f, 1f, 0f);
        runner.StandCollider.radius = 1f;
        runner.SlideCollider = player.AddComponent<CapsuleCollider>();
        runner.SlideCollider.center = new Vector3(0f, 0.5f, 0f);
        runner.SlideCollider.radius = 0.5f;
        runner.SlideCollider.direction = 2;
        // Starts disabled; SlideState enables it on entering a slide and disables it again on
        // exit.
        runner.SlideCollider.enabled = false;
        // Kinematic, so forces and collisions do not move the body.
        player.AddComponent<Rigidbody>().isKinematic = true;
        Child<Animator>(player, "Model");
        runner.ghostDataRecorder = new Prirarix.GhostData.GhostDataRecorder();
        // SlideDistance is the forward distance SlideState waits for: a slide begun at z 100 asks
        // to finish at z 105.
        runner.Settings = new BasicRunnerController.BasicRunnerSettings
        {
            MovementSpeed = 8f, RunAccelerationDuration = 0.5f, RunAccelerationCurve = AnimationCurve.Linear(0, 0, 1, 1),
            LaneChangeDuration = 0.25f, LaneChangeMovementCurve = AnimationCurve.Linear(0, 0, 1, 1),
            JumpDistance = 8f, JumpHeight = 2.5f, JumpCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0)),
            SlideDistance = 5f,
            rampEnterTargetSpeedMultiplier = 0.75f, rampEnterDecelerationDuration = 0.2f, rampEnterDecelerationCurve = AnimationCurve.Linear(0, 0, 1, 1),
            animationIDDeath = -1, animationDeathLength = 1f, deathIdleDelay = 0.5f,
        };
        // Must follow the Settings assignment, since PlayerInRun reads runner.Settings.
        PlayerInRun(player, character, runner);
        return player;
    }

    // What the runner needs in the run: its skills and the controller they read, the boost effect, trails and their
    // anchors, and how it stumbles and drops.
    static void PlayerInRun(GameObject player, MainCharacterController character, BasicRunnerController runner)
    {
        player.AddComponent<PlayerSkills>();
        var spline = Child<Dreamteck.Splines.SplineComputer>(player, "Spline");
        // CoinLayer is a layer mask: 1 << 8 is 256, the bit for GroundLayer, the layer
        // LaneObjectPrefab puts coins on.
        player.AddComponent<PlayerController>().Runner = new PlayerController.RunnerInfo { CoinLayer = 1 << GroundLayer, Spline = spline };
        player.AddComponent<Dreamteck.Splines.SplineFollower>().spline = spline;
        character.boostEffect = Child<ParticleSystem>(player, "BoostEffect");
        // All three trails share the one Trail_Boost resource; this load finds it only if
        // InRunPrefabs has registered it before this factory runs.
        character.frontTrailPrefabBoost = character.rearLeftTrailPrefabBoost = character.rearRightTrailPrefabBoost = Resources.Load<GameObject>("Particles/Trail_Boost");
        character.frontTrailObject = Child<Transform>(player, "FrontTrail");
        character.rearLeftTrailObject = Child<Transform>(player, "RearLeftTrail");
        character.rearRightTrailObject = Child<Transform>(player, "RearRightTrail");
        var settings = runner.Settings;
        // The curve falls linearly from 1 to 0.3, so it is 0.65 halfway; the chained assignment
        // below gives both timings 0.4.
        settings.StumbleSlowDownCurve = AnimationCurve.Linear(0f, 1f, 1f, 0.3f);
        settings.StumbleSlowDownDuration = settings.StumbleAccelerationStartTime = 0.4f;
        settings.DropSpeed = 12f;
        settings.droppingAccelerationDuration = 0.3f;
        settings.droppingAccelerationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
        settings.FallActivationHeight = 3f;
    }

    // A collectable lane object: what it gives, and its model.
    static GameObject CollectablePrefab(LaneObject laneObject, Enums.LaneObjectType type)
    {
        // Adds a Collectable to an existing lane object. For power-ups the lane object's type is
        // Collectable_PowerUp while the Collectable holds the specific power-up, so one lane type
        // covers all three; the coin uses Collectable_Coin for both.
        var collectable = laneObject.gameObject.AddComponent<Collectable>();
        collectable.type = type;
        collectable.model = Child<Transform>(laneObject.gameObject, "Model").gameObject;
        return laneObject.gameObject;
    }

    // A UI element stands on a RectTransform, as Unity's Graphic requires.
    static T UiChild<T>(GameObject parent, string name) where T : Component => Child<RectTransform>(parent, name).gameObject.AddComponent<T>();

    // The in-game HUD panel: the coin counter and the stamina, distance, ticket and race indicators its code reads.
    static GameObject GamePlayPanel()
    {
        // Same root shape as the other panels registered here: RectTransform, GraphicRaycaster,
        // then the panel script with panelType set to its GUIPANEL value; this one also adds a
        // CanvasGroup.
        var root = new GameObject("UiCanvas_GamePlay");
        root.AddComponent<RectTransform>();
        root.AddComponent<GraphicRaycaster>();
        root.AddComponent<CanvasGroup>();
        var hud = root.AddComponent<UiCanvas_GamePlay>();
        hud.panelType = GUIPANEL.UiCanvas_GamePlay;
        hud.CoinCountText = UiChild<TextMeshProUGUI>(root, "CoinCountText");
        var stamina = Child<CanvasGroup>(root, "StaminaGroup").gameObject;
        hud.StaminaBar = UiChild<Image>(Child<RectTransform>(stamina, "StaminaHolder").gameObject, "StaminaBar");
        hud.StaminaIcon = UiChild<Image>(Child<RectTransform>(stamina, "StaminaIconHolder").gameObject, "StaminaIcon");
        var distance = Child<RectTransform>(root, "DistanceGroup").gameObject;
        hud.DistanceBar = UiChild<Image>(Child<RectTransform>(distance, "DistanceHolder").gameObject, "DistanceBar");
        hud.FreerunDistanceText = UiChild<TextMeshProUGUI>(distance, "FreerunDistanceText");
        hud.TicketIndicator = Child<RectTransform>(root, "TicketIndicator");
        hud.TicketCountText = UiChild<TextMeshProUGUI>(Child<RectTransform>(root, "TicketCount").gameObject, "TicketCountText");
        hud.RaceTimerIndicator = Child<RectTransform>(root, "RaceTimerIndicator");
        hud.RaceDistanceIndicator = Child<RectTransform>(root, "RaceDistanceIndicator");
        hud.RacePosText = UiChild<TextMeshProUGUI>(root, "RacePosText");
        hud.MultiplayerOpponentsText = UiChild<TextMeshProUGUI>(root, "MultiplayerOpponentsText");
        hud.FlashPanel = Child<RectTransform>(root, "FlashPanel");
        hud.RewardPopUp = Child<RectTransform>(root, "RewardPopUp");
        // The mission counter and the boss health bar hang off the same HUD root.
        MissionHud(hud);
        return root;
    }

    // The skills' controls in the run: stamina bar, power-up button, boost counter and level, multi-hit counter.
    static void SkillsCanvas()
    {
        var canvas = new GameObject("SkillsCanvas");
        canvas.AddComponent<Canvas>();
        // Its Awake only sets Instance, so the fields below need not be filled before it runs.
        var ui = canvas.AddComponent<UIManager>();
        ui.stamina = Child<RectTransform>(canvas, "Stamina").gameObject;
        ui.staminaBarFill = Child<Image>(ui.stamina, "StaminaBarFill");
        ui.powerupButton = Child<Button>(canvas, "PowerupButton");
        ui.boostCount = Child<RectTransform>(canvas, "BoostCount").gameObject;
        ui.boostCountText = Child<Text>(ui.boostCount, "BoostCountText");
        ui.boostCountFriendlyAnimation = ui.boostCount.AddComponent<Animation>();
        ui.speedBoostLevel = Child<RectTransform>(canvas, "SpeedBoostLevel").gameObject;
        ui.speedBoostLevelFill = Child<Image>(ui.speedBoostLevel, "SpeedBoostLevelFill");
        ui.multiHitCountText = Child<Text>(canvas, "MultiHitCountText");
        ui.multiHitCountFriendlyAnimation = ui.multiHitCountText.gameObject.AddComponent<Animation>();
        // Three groups start hidden; UIManager's ShowBoostCount and ShowSpeedBoostLevel can reveal
        // two of them.
        ui.stamina.SetActive(false);
        ui.boostCount.SetActive(false);
        ui.speedBoostLevel.SetActive(false);
    }

    // The run's systems beside the level: the likes and their asset, power-ups and particles, the race session.
    static void RunSystems(LevelController level)
    {
        // The likes asset goes on the run-wide SquadRunner settings rather than on the level.
        level.LikesSystem = level.gameObject.AddComponent<LikesSystem>();
        SquadRunner.Settings.ActiveMap.LikesAsset = Resources.Load<LikesAsset>("Configs/LikesAsset");
        var powerUps = new GameObject("PowerUps");
        powerUps.AddComponent<PowerUpManager>();
        powerUps.AddComponent<CheatCodeHandler>();
        powerUps.AddComponent<PlayerInputController>();
        powerUps.AddComponent<CollectableManager>();
        // One ParticleSystem child per ParticleManager.Particle name, in the order Enum.GetNames
        // returns them, which is by enum value.
        powerUps.AddComponent<ParticleManager>().prefabs = Array.ConvertAll(Enum.GetNames(typeof(ParticleManager.Particle)), name => Child<ParticleSystem>(powerUps, name));
        // At this point PowerUps' only children are those particle systems, so all of them are
        // deactivated and kept as the manager's inactive prefabs.
        foreach (Transform prefab in powerUps.transform) prefab.gameObject.SetActive(false);
        var session = new GameObject("MusicPlayerSingleton").AddComponent<MusicPlayerSingleton>();
        session.CurrentPlayer = new JobPlayer();
        session.musicPlayerGame = Child<GM_MusicPlayer>(session.gameObject, "MusicPlayerGame");
        session.musicPlayerGame.SourceObj = session.musicPlayerGame.gameObject;
        session.musicPlayerGame.Source = session.musicPlayerGame.gameObject.AddComponent<AudioSource>();
        SkillsCanvas();
    }

    // A window prop whose lights come on as the runner nears it.
    static GameObject WindowProp()
    {
        var prop = new GameObject("Prop_Downtown_1_Sidebuilding_Window").AddComponent<Prop>();
        prop.Shadow = Child<Transform>(prop.gameObject, "Shadow");
        var lights = Child<ParticleSystem>(prop.gameObject, "Lights");
        var onTrigger = new UnityEngine.Events.UnityEvent();
        onTrigger.AddListener(lights.Play);
        // One trigger entry, whose eventParams 10 is the threshold of the
        // PlayerDistanceZSmallerThan condition; its event plays the Lights particles.
        prop.gameObject.AddComponent<ObjectTrigger>().events.Add(new ObjectTrigger.EventInfo { condition = ObjectTrigger.EventCondition.PlayerDistanceZSmallerThan, eventParams = 10f, onTrigger = onTrigger });
        return prop.gameObject;
    }

    // The emoji particles, one system per emoji type, and the action's text.
    static GameObject EmojiParticles()
    {
        var info = new GameObject("Particle_Emoji").AddComponent<EmojiParticleInfo>();
        info.particleParent = Child<Transform>(info.gameObject, "Emojis");
        foreach (string emoji in new[] { "Like", "Fire", "Cool", "Heart", "Clap" })
            Child<ParticleSystem>(info.particleParent.gameObject, emoji);
        info.actionText = Child<TextMeshProUGUI>(info.gameObject, "ActionText");
        return info.gameObject;
    }

    // What the run shows beyond the track: the HUD, power-ups, a hole, a prop, the emoji particles, the boost trail.
    static void InRunPrefabs()
    {
        Host.RegisterResource("GUIPanels/UiCanvas_GamePlay", GamePlayPanel);
        // Paths follow the array index: CollectablePower_0 is the speed boost, _1 the magnet and
        // _2 double coins.
        var powerUps = new[] { Enums.LaneObjectType.Collectable_SpeedBoost, Enums.LaneObjectType.Collectable_Magnet, Enums.LaneObjectType.Collectable_DoubleCoins };
        for (int i = 0; i < powerUps.Length; i++)
        {
            // Copied into a loop-local so each lambda keeps its own type; capturing i instead
            // would leave every factory reading the final value 3, past the array's end.
            var type = powerUps[i];
            Host.RegisterResource("PU/Collectables/CollectablePower_" + i, () => CollectablePrefab(LaneObjectPrefab(type.ToString(), Enums.LaneObjectType.Collectable_PowerUp, new Vector3(0f, 1f, 0f), new Vector3(0.8f, 0.8f, 0.8f)), type));
        }
        Host.RegisterResource("Structures/Highway_RobotFactory/Obstacles/Hole", () =>
        {
            // The box spans heights -1.0 to 0.1, almost all below ground, and the Hole tag set
            // next tells it apart from Barrier_Low, which shares the Obstacle_H1 type.
            var hole = LaneObjectPrefab("Hole", Enums.LaneObjectType.Obstacle_H1, new Vector3(0f, -0.45f, 0f), new Vector3(2f, 1.1f, 2f));
            hole.tag = "Hole";
            return hole.gameObject;
        });
        Host.RegisterResource("Structures/Highway_RobotFactory/Props/Large/Prop_Downtown_1_Sidebuilding_Window", WindowProp);
        Host.RegisterResource("Particles/Particle_Emoji", EmojiParticles);
        Host.RegisterResource("Particles/Trail_Boost", () => new GameObject("Trail_Boost").AddComponent<TrailRenderer>().gameObject);
    }

    // A lane object: its type and a box collider on the layer the runner's cast meets.
    static LaneObject LaneObjectPrefab(string name, Enums.LaneObjectType type, Vector3 center, Vector3 size)
    {
        var laneObject = new GameObject(name).AddComponent<LaneObject>();
        laneObject.ObjectType = type;
        var box = laneObject.gameObject.AddComponent<BoxCollider>();
        box.center = center;
        box.size = size;
        laneObject.MyCollider = box;
        // GroundLayer is the layer Register names Ground and the one PlayerInRun's CoinLayer mask
        // selects.
        laneObject.gameObject.layer = GroundLayer;
        return laneObject;
    }

    // A ramp rising 2 over 8 along the lane: its tilted collider carries the Ramp tag.
    static GameObject RampPrefab()
    {
        var ramp = new GameObject("Ramp_01").AddComponent<LaneObject>();
        ramp.ObjectType = Enums.LaneObjectType.Obstacle_RA;
        // The slope box is √(8² + 2²) = 8.246 long and tilted by atan(2/8) = 14.036°. Its centre,
        // y 0.515 and z 4.121, lies half its 1-unit thickness below the slope's midpoint (1, 4),
        // so the top face runs from ground at z 0 to height 2 at z 8.
        var slope = Child<BoxCollider>(ramp.gameObject, "RampCollider");
        slope.size = new Vector3(2f, 1f, 8.246f);
        slope.transform.localPosition = new Vector3(0f, 0.515f, 4.121f);
        slope.transform.localEulerAngles = new Vector3(-14.036f, 0f, 0f);
        slope.gameObject.layer = GroundLayer;
        slope.tag = "Ramp";
        // RampLength 8 is the horizontal run, not the 8.246 slope length.
        slope.gameObject.AddComponent<Ramp>().RampLength = 8f;
        ramp.MyCollider = slope;
        ramp.RampCollider = slope.transform;
        return ramp.gameObject;
    }

    // The run's cameras: the main camera under the brain, the runner's virtual camera and its follower, the menu cameras.
    static CameraController CameraRig()
    {
        var rig = new GameObject("CameraController");
        var cameras = rig.AddComponent<CameraController>();
        var mainCamera = cameras.mainCamera = Child<Camera>(rig, "MainCamera");
        // The MainCamera tag makes this the camera Camera.main returns.
        mainCamera.tag = "MainCamera";
        mainCamera.gameObject.AddComponent<CinemachineBrain>();
        mainCamera.gameObject.AddComponent<Skybox>();
        cameras.RunningCameraDolly = Child<TargetFollower>(rig, "RunningCameraDolly");
        cameras.BasicRunner_Cam_1 = Child<CinemachineVirtualCamera>(rig, "BasicRunner_Cam_1");
        cameras.RunningCamera = cameras.BasicRunner_Cam_1.gameObject.AddComponent<SmartFollower>();
        cameras.RunningCamera.testSetting = FollowerSetting.FollowerSettingType.Default;
        // The single Default setting has offset (0, 3, -6), 3 up and 6 back along z, and a 60°
        // field of view; testSetting above selects this same type.
        cameras.RunningCamera.settings = new[] { new FollowerSetting { type = FollowerSetting.FollowerSettingType.Default, offset = new Vector3(0f, 3f, -6f), cameraFOV = 60f } };
        // An empty array rather than null, so code that walks the signals finds none.
        cameras.RunningCamera.signals = new FollowerSignal[0];
        cameras.menuCameras = Child<MenuCameras>(rig, "MenuCameras");
        cameras.menuCameras.MainMenuCamera = Child<CinemachineVirtualCamera>(cameras.menuCameras.gameObject, "MenuCam_1");
        cameras.runBackground = new GameObject("RunBackground");
        cameras.runBackground.transform.SetParent(rig.transform, false);
        cameras.spaceBackground = new GameObject("SpaceBackground");
        cameras.spaceBackground.transform.SetParent(rig.transform, false);
        return cameras;
    }

    /// <summary>
    /// Register names this layer Ground; LaneObjectPrefab and RampPrefab put colliders on it, and
    /// PlayerInRun turns it into the mask 1 &lt;&lt; 8 = 256.
    /// </summary>
    const int GroundLayer = 8;

    // The race: its lobby and podium panels, and the opponents' body (a bot's or a ghost's).
    static void RacePanels()
    {
        Host.RegisterResource("GUIPanels/UiCanvas_MultiplayerLobby", () =>
        {
            var root = new GameObject("UiCanvas_MultiplayerLobby");
            root.AddComponent<RectTransform>();
            root.AddComponent<GraphicRaycaster>();
            var lobby = root.AddComponent<UiCanvas_MultiplayerLobby>();
            lobby.panelType = GUIPANEL.UiCanvas_MultiplayerLobby;
            lobby.BackgroundImage = Child<Image>(root, "LobbyBackground");
            // These casts rely on Label always creating a TextMeshProUGUI behind its TMP_Text
            // return type.
            lobby.TargetText = (TextMeshProUGUI)Label(root, "LobbyTargetText", null);
            lobby.RunnersLoadedText = (TextMeshProUGUI)Label(root, "LobbyRunnersLoadedText", null);
            lobby.BottomTextsGO = Child<RectTransform>(root, "LobbyBottomTexts").gameObject;
            lobby.RunnersText = (TextMeshProUGUI)Label(lobby.BottomTextsGO, "LobbyRunnersText", null);
            lobby.CharacterFadeOutGO = Child<RectTransform>(root, "LobbyCharacters").gameObject;
            return root;
        });
        Host.RegisterResource("GUIPanels/UiCanvas_MultiplayerPodiumScreen", () =>
        {
            var root = new GameObject("UiCanvas_MultiplayerPodiumScreen");
            root.AddComponent<RectTransform>();
            root.AddComponent<GraphicRaycaster>();
            var podium = root.AddComponent<UiCanvas_MultiplayerPodiumScreen>();
            podium.panelType = GUIPANEL.UiCanvas_MultiplayerPodiumScreen;
            podium.StartingCamera = Child<CinemachineVirtualCamera>(root, "PodiumStartingCamera");
            podium.EndCamera = Child<CinemachineVirtualCamera>(root, "PodiumEndCamera");
            podium.PanelCamera = Child<Transform>(root, "PodiumPanelCamera");
            podium.ModelCamera = Child<Transform>(root, "PodiumModelCamera");
            // Three slots, indexed by place minus one.
            podium.characterPositions = new Transform[3];
            podium.PlacementTexts = new TextMeshPro[3];
            for (int i = 0; i < 3; i++)
            {
                podium.characterPositions[i] = Child<Transform>(root, "PodiumPlace" + (i + 1));
                // First place at x 0 and height 1, second at x -1.5 and height 0.5, third at x 1.5
                // and height 0.
                podium.characterPositions[i].localPosition = new Vector3(i == 0 ? 0f : i == 1 ? -1.5f : 1.5f, 1f - i * 0.5f, 0f);
                podium.PlacementTexts[i] = Child<TextMeshPro>(podium.characterPositions[i].gameObject, "PodiumPlacement" + (i + 1));
            }
            podium.ModelHolder = Child<Transform>(root, "PodiumPlayerModel");
            podium.NotOnPodiumText = Child<TextMeshPro>(root, "PodiumNotOnPodium");
            podium.TapToCloseRect = Child<RectTransform>(root, "PodiumTapToClose");
            podium.closeButton = Child<InputListener>(root, "PodiumCloseButton");
            return root;
        });
        Host.RegisterResource("Characters/Opponent", () =>
        {
            var opponent = new GameObject("Opponent");
            // The opponent carries only GhostPlaybackVisual and an animated model, with no
            // collider.
            opponent.AddComponent<GhostPlaybackVisual>();
            Child<Animator>(opponent, "Model");
            return opponent;
        });
    }

    // The home panel's multiplayer control starts a race.
    static void MultiplayerControl(GameObject home)
    {
        // Wired by hand with the same fields Control sets: it calls
        // UiCanvas_Home.MultiplayerClicked on the home object.
        var multiplayer = Child<InputListener>(home, "Button_Menu_Multiplayer");
        multiplayer.target = home;
        multiplayer.componentName = "UiCanvas_Home";
        multiplayer.methodName = "MultiplayerClicked";
        multiplayer.SetArgs(null, Prirarix.Input.ID.Button_Menu_Multiplayer);
    }

    // The race's texts in the run scene: the player's place, the messages, and the panels the race waits on.
    static void RaceElements()
    {
        var elements = new GameObject("RaceElements").AddComponent<Elements>();
        elements.retryPanel = Child<RectTransform>(elements.gameObject, "RetryPanel").gameObject;
        elements.retryPanel.SetActive(false);
        elements.zText = Child<Text>(elements.gameObject, "RacePlaceText");
        elements.xText = Child<Text>(elements.gameObject, "RaceXText");
        elements.placementText = Child<Text>(elements.gameObject, "RacePlacementText");
        elements.midText = Child<Text>(elements.gameObject, "RaceMidText");
        elements.uiEngine.uieMenuMultiplayerWait = Child<UieMenuMultiplayerWait>(elements.gameObject, "MultiplayerWait");
        // Child adds the wait menu while active, so its OnEnable sets isEntered true; deactivating
        // it here runs OnDisable and resets the flag to false.
        elements.uiEngine.uieMenuMultiplayerWait.gameObject.SetActive(false);
    }

    // Main's skill executers; the NoKill one is persistent, so a level's cleanup leaves its skills running.
    static void SkillExecuters(Main main)
    {
        main.skillExecuter = Child<Prirarix.Skills.SkillExecuter>(main.gameObject, "SkillExecuter");
        main.skillExecuterNoKill = Child<Prirarix.Skills.SkillExecuter>(main.gameObject, "SkillExecuterNoKill");
        main.skillExecuterNoKill.isPersistent = true;
    }

    // A control that calls target's component method, as the scene wires it.
    static GameObject Control(GameObject parent, string name, GameObject target, string component, string method, Prirarix.Input.ID id)
    {
        var control = Child<InputListener>(parent, name);
        control.target = target;
        control.componentName = component;
        control.methodName = method;
        // The first argument is left empty; callers that need one, such as the restart and offer
        // controls, add it afterwards with SetArg1.
        control.SetArgs(null, id);
        return control.gameObject;
    }

    // The ad ids are serialized fields, set before Awake as a scene sets them; the purchase handler sits on Main.
    static void AdsAndStore(Main main)
    {
        main.IAPHandler = Child<IAPHandlerBase>(main.gameObject, "IAPHandler");
        var go = new GameObject("AdsController");
        // Deactivated before AdsController is added, so its Awake waits for the SetActive(true) at
        // the end, after all five ids are written.
        go.SetActive(false);
        var ads = go.AddComponent<AdsController>();
        Set(ads, "gameId", "security-headless");
        Set(ads, "androidInterstitialAdUnitId", "Interstitial_Android");
        Set(ads, "androidRewardedAdUnitId", "Rewarded_Android");
        Set(ads, "iosInterstitialAdUnitId", "Interstitial_iOS");
        Set(ads, "iosRewardedAdUnitId", "Rewarded_iOS");
        go.SetActive(true);
    }

    // The consent screen Main shows on a first start: the age view, then the user data view.
    static void AgeGatePrefab()
    {
        Host.RegisterResource("AgeGate", () =>
        {
            var root = new GameObject("AgeGate");
            var gate = root.AddComponent<AgeGate>();
            gate.bubbleText = Child<TextMeshProUGUI>(root, "AgeGateBubble");
            gate.monitorText = Child<TextMeshProUGUI>(root, "AgeGateMonitor");
            gate.AgeGateView = Child<RectTransform>(root, "AgeGateView");
            gate.UserDataView = Child<RectTransform>(root, "UserDataView");
            gate.ageSlider = Child<RectTransform>(gate.AgeGateView.gameObject, "AgeSlider").gameObject.AddComponent<Slider>();
            // Written as the slider's serialized m_ fields, as a scene file stores them: whole
            // ages from 1 to 99.
            Set(gate.ageSlider, "m_Min", 1f);
            Set(gate.ageSlider, "m_Max", 99f);
            Set(gate.ageSlider, "m_WholeNumbers", true);
            gate.ageText = Child<TextMeshProUGUI>(gate.AgeGateView.gameObject, "AgeText");
            gate.ageReasoningText = Child<TextMeshProUGUI>(gate.AgeGateView.gameObject, "AgeReasoning");
            // Play sits in the age view and Accept and Deny in the user data view, each calling
            // the matching AgeGate method on the root.
            var play = Control(gate.AgeGateView.gameObject, "AgeGatePlay", root, "AgeGate", "PlayClicked", Prirarix.Input.ID.Button_AgeGate_Play);
            gate.PlayButton = play.AddComponent<Image>();
            Label(play, "PlayLabel", "txt_play");
            gate.GreenButtonSprite = Resources.Load<Sprite>("UI/Button_Green");
            gate.userDataReasoningText = Child<TextMeshProUGUI>(gate.UserDataView.gameObject, "UserDataReasoning");
            var accept = Control(gate.UserDataView.gameObject, "AgeGateAccept", root, "AgeGate", "AcceptClicked", Prirarix.Input.ID.Button_AgeGate_Accept);
            Label(accept, "AcceptLabel", "txt_accept");
            var deny = Control(gate.UserDataView.gameObject, "AgeGateDeny", root, "AgeGate", "DenyClicked", Prirarix.Input.ID.Button_AgeGate_Deny);
            gate.denyText = Child<TextMeshProUGUI>(deny, "DenyLabel");
            return root;
        });
    }

    // The special offer panel; its buy control asks the store through MainBase.IAPHandler.
    static void SpecialOfferPanel()
    {
        Host.RegisterResource("GUIPanels/UICanvas_SpecialOffer", () =>
        {
            var root = new GameObject("UICanvas_SpecialOffer");
            root.AddComponent<RectTransform>();
            root.AddComponent<GraphicRaycaster>();
            var panel = root.AddComponent<UICanvas_SpecialOffer>();
            panel.panelType = GUIPANEL.UICanvas_SpecialOffer;
            panel.ItemNameText = Child<TextMeshProUGUI>(root, "OfferName");
            panel.OfferDescriptionText = Child<TextMeshProUGUI>(root, "OfferDescription");
            panel.AmountText = Child<TextMeshProUGUI>(root, "OfferAmount");
            panel.ValueStamp = Child<RectTransform>(root, "ValueStamp");
            panel.ValueStampText = Child<TextMeshProUGUI>(panel.ValueStamp.gameObject, "ValueStampText");
            var buy = Control(root, "BuyButton", root, "UICanvas_SpecialOffer", "BuyOfferClicked", Prirarix.Input.ID.Button_OfferBuyClicked);
            // BuyButton is the InputListener that Control created, fetched back from the
            // GameObject it returns.
            panel.BuyButton = buy.GetComponent<InputListener>();
            panel.BuyButtonText = Child<TextMeshProUGUI>(buy, "BuyButtonText");
            panel.closeButton = Child<InputListener>(root, "OfferCloseButton");
            return root;
        });
    }

    // The home menu's offer control opens the special offer panel.
    static void MenuOffer(GameObject home)
    {
        // Calls GUIPanels.ShowPanel with UICanvas_SpecialOffer, the name SpecialOfferPanel
        // registers under GUIPanels/. GUIManager.instance must already exist when the home panel
        // is built.
        var offer = Control(home, "MenuOfferButton", GUIManager.instance.gameObject, "GUIPanels", "ShowPanel", Prirarix.Input.ID.Button_MenuOffer);
        offer.GetComponent<InputListener>().SetArg1("UICanvas_SpecialOffer");
        Label(offer, "MenuOfferLabel", "Shop_Offer_1_name");
    }

    // The home panel's settings and trophy road controls.
    static void MenuControls(GameObject home)
    {
        var settings = Child<InputListener>(home, "SettingsButton");
        settings.target = GUIManager.instance.gameObject;
        settings.componentName = "GUIPanels";
        settings.methodName = "ShowPanel";
        settings.SetArgs("UiCanvas_Settings", Prirarix.Input.ID.Button_Settings);
        // Moves the SettingsLabel made earlier by the home factory under the settings control; if
        // MenuControls ran before that Label call, Find would return null and this line would
        // throw.
        home.transform.Find("SettingsLabel").SetParent(settings.transform, false);
        var trophy = Child<InputListener>(home, "TrophyButton");
        // The trophy control and TrophyRoad's close control both call MainMenuCamera.TrophyWindow,
        // differing only in their Open and Close input ids.
        trophy.target = MainMenuCamera.instance.gameObject;
        trophy.componentName = "MainMenuCamera";
        trophy.methodName = "TrophyWindow";
        trophy.SetArgs(null, Prirarix.Input.ID.Button_TrophyWindowOpen);
        Label(trophy.gameObject, "TrophyLabel", "txt_trophy_road");
    }

    // A trophy badge: its reward (image, count), the premium one and the title.
    static TrophyRewardTemplate RewardTemplate(GameObject parent, string name)
    {
        // Shared by the trophy reward panel and the trophy road view; the template starts inactive
        // so it does not show itself.
        var template = Child<TrophyRewardTemplate>(parent, name);
        template.basicHolder = Child<RectTransform>(template.gameObject, "Basic");
        template.basicReward = Child<Image>(template.basicHolder.gameObject, "BasicReward");
        template.basicRewardCount = Child<TextMeshProUGUI>(template.basicHolder.gameObject, "BasicRewardCount");
        template.premiumHolder = Child<RectTransform>(template.gameObject, "Premium");
        template.premiumReward = Child<Image>(template.premiumHolder.gameObject, "PremiumReward");
        template.premiumRewardCount = Child<TextMeshProUGUI>(template.premiumHolder.gameObject, "PremiumRewardCount");
        template.title = Child<TextMeshProUGUI>(template.gameObject, "RewardTitle");
        template.gameObject.SetActive(false);
        return template;
    }

    static void MenuPanels()
    {
        // Registers four factories: the settings panel, the trophy reward panel, the trophy road
        // view and the menu tutorial canvas.
        Host.RegisterResource("GUIPanels/UiCanvas_Settings", () =>
        {
            var root = new GameObject("UiCanvas_Settings");
            root.AddComponent<RectTransform>();
            root.AddComponent<GraphicRaycaster>();
            var panel = root.AddComponent<UiCanvas_Settings>();
            panel.panelType = GUIPANEL.UiCanvas_Settings;
            panel.panelInteraction = PanelInteraction.HideOthersWhileVisible;
            panel.musicToggle = Child<Toggle>(root, "MusicToggle");
            Label(panel.musicToggle.gameObject, "MusicLabel", "txt_music");
            panel.soundsToggle = Child<Toggle>(root, "SoundsToggle");
            Label(panel.soundsToggle.gameObject, "SoundsLabel", "txt_effects");
            var language = Child<LanguageSelect>(root, "LanguageSelect");
            Label(language.gameObject, "LanguageLabel", "txt_language");
            language.SelectButtonsHolder = Child<RectTransform>(language.gameObject, "LanguageButtons");
            language.SelectButtonTempalte = Child<RectTransform>(language.gameObject, "LanguageButtonTemplate");
            language.SelectButtonTempalte.gameObject.AddComponent<Image>();
            var select = language.SelectButtonTempalte.gameObject.AddComponent<InputListener>();
            select.target = language.gameObject;
            select.componentName = "LanguageSelect";
            select.methodName = "LanguageSelected";
            select.arg2 = Prirarix.Input.ID.Button_SelectLanguage;
            Label(select.gameObject, "LanguageName", null);
            // The language button template starts hidden once its Image, InputListener and label
            // are in place.
            select.gameObject.SetActive(false);
            language.SelectedImage = Resources.Load<Sprite>("UI/LanguageSelected");
            language.UnselectedImage = Resources.Load<Sprite>("UI/LanguageUnselected");
            panel.closeButton = Child<InputListener>(root, "SettingsCloseButton");
            return root;
        });
        Host.RegisterResource("GUIPanels/UICanvas_TrophyReward", () =>
        {
            var root = new GameObject("UICanvas_TrophyReward");
            root.AddComponent<RectTransform>();
            root.AddComponent<GraphicRaycaster>();
            var panel = root.AddComponent<UICanvas_TrophyReward>();
            panel.panelType = GUIPANEL.UICanvas_TrophyReward;
            panel.RewardLayout = Child<RectTransform>(root, "RewardLayout");
            panel.rewardTemplate = RewardTemplate(root, "RewardTemplate");
            panel.closeButton = Child<InputListener>(root, "TrophyRewardCloseButton");
            return root;
        });
        // The trophy road view as MainMenuCamera loads it: inactive until its window opens.
        Host.RegisterResource("PREFABS/TrophyRoad", () =>
        {
            var root = new GameObject("TrophyRoad");
            var view = root.AddComponent<TrophyRoadView>();
            view.buildingsParent = Child<Transform>(root, "Buildings");
            var canvas = Child<Canvas>(root, "TrophyCanvas").gameObject;
            view.progressCanvas = Child<RectTransform>(canvas, "Progress");
            view.progressBar = Child<Image>(view.progressCanvas.gameObject, "ProgressBar");
            view.progressBar.fillAmount = 0f;
            view.progressIndicator = Child<RectTransform>(view.progressCanvas.gameObject, "ProgressIndicator").gameObject.AddComponent<Image>();
            view.rewardHolderParent = Child<RectTransform>(canvas, "Rewards");
            // Same badge layout as the reward panel's template, built by RewardTemplate.
            view.rewardHolderPrefab = RewardTemplate(root, "RewardHolderTemplate");
            view.myCamera = Child<Camera>(root, "TrophyCamera");
            view.landScapeCamera = Child<Cinemachine.CinemachineVirtualCamera>(root, "LandscapeCamera");
            view.portraitCamera = Child<Cinemachine.CinemachineVirtualCamera>(root, "PortraitCamera");
            view.landScapeCameraAlt = Child<Cinemachine.CinemachineVirtualCamera>(root, "LandscapeCameraAlt");
            view.portraitCameraAlt = Child<Cinemachine.CinemachineVirtualCamera>(root, "PortraitCameraAlt");
            view.buildingGap = 3f;
            var close = Child<InputListener>(canvas, "TrophyCloseButton");
            close.target = MainMenuCamera.instance.gameObject;
            close.componentName = "MainMenuCamera";
            close.methodName = "TrophyWindow";
            close.SetArgs(null, Prirarix.Input.ID.Button_TrophyWindowClose);
            root.SetActive(false);
            return root;
        });
        // The menu tutorial canvas: a label moved onto its target, a swipe hand, and a tap that reaches TutorialSystem.InputReceived.
        Host.RegisterResource("Tutorials/MenuTutorial", () =>
        {
            var root = new GameObject("MenuTutorial");
            var canvas = Child<UiCanvasMenuTutorial>(root, "TutorialCanvas");
            // The label pool and tutorial label are single-element arrays, each holding one child
            // built here.
            canvas.shouldCompleteTutorialAnalytics = true;
            canvas.swipeGesture = Child<RectTransform>(Child<RectTransform>(canvas.gameObject, "Swipe").gameObject, "SwipeGesture");
            canvas.pools = new Transform[] { Child<RectTransform>(canvas.gameObject, "LabelPool") };
            canvas.objectText = new TextMeshProUGUI[] { Child<TextMeshProUGUI>(Child<RectTransform>(canvas.gameObject, "TutorialLabelHolder").gameObject, "TutorialLabel") };
            var tap = canvas.gameObject.AddComponent<InputListener>();
            tap.target = TutorialSystem.GetOrCreateInstance.gameObject;
            tap.componentName = "TutorialSystem";
            tap.methodName = "InputReceived";
            tap.SetArgs("True", Prirarix.Input.ID.Button_MenuTutorial_Clicked);
            return root;
        });
    }

    // ResLoad's data: the audio clip list, the trophy road and the sprites of ResLoad.Images.
    static void ResLoadAssets()
    {
        // Needs ResLoad already created; the InitLoadingScene builder calls this right after
        // adding it.
        var resLoad = UnityEngine.Object.FindObjectOfType<ResLoad>();
        Set(resLoad, "audioBase", Resources.Load<AudioBaseAsset>("AudioBase"));
        resLoad.trophyRoad = Resources.Load<TrophyRoadAsset>("TrophyRoad");
        resLoad.spritesLinkerAsset = Resources.Load<SpritesLinkerAsset>("SpritesLinker");
    }

    // On Main, which outlives the menu scene, so the tutorial canvas's tap keeps its target.
    static void Tutorials(GameObject main)
    {
        main.AddComponent<TutorialSystem>().tutorialAsset = Resources.Load<TutorialAsset>("TutorialAsset");
    }

    // AudioSystem with its sources, built inactive so Awake sees them as a scene's fields.
    static void Audio()
    {
        var go = new GameObject("AudioSystem");
        go.SetActive(false);
        var audio = go.AddComponent<AudioSystem>();
        Set(audio, "musicSource", Child<AudioSource>(go, "Music"));
        var effects = Child<Transform>(go, "Effects");
        // Four effect sources, Effect0 to Effect3, under Effects; AudioSystem is given only their
        // parent.
        for (int i = 0; i < 4; i++) Child<AudioSource>(effects.gameObject, "Effect" + i);
        Set(audio, "effectSourcesParent", effects);
        Set(audio, "mixer", Resources.Load<UnityEngine.Audio.AudioMixer>("Audio/Mixer"));
        audio.CoinEffectSource = Child<AudioSource>(go, "CoinEffect");
        audio.fadeTime = 0.5f;
        go.SetActive(true);
    }

    // The menu's 3D part: the camera that holds the trophy road, and the player it follows.
    static void MenuScene()
    {
        new GameObject("MainMenuCamera").AddComponent<MainMenuCamera>();
        var view = new GameObject("GameView").AddComponent<GameView>();
        // The menu player is a child of GameView, handed to its pController.
        view.pController.player = Child<Transform>(view.gameObject, "MenuPlayer");
    }

    // The continue offer after a death: its ad control, its coin control (with the cost) and its close control.
    static void SaveMePanel()
    {
        Host.RegisterResource("GUIPanels/UICanvas_SaveMe", () =>
        {
            var root = new GameObject("UICanvas_SaveMe");
            root.AddComponent<RectTransform>();
            root.AddComponent<GraphicRaycaster>();
            var panel = root.AddComponent<UICanvas_SaveMe>();
            panel.panelType = GUIPANEL.UICanvas_SaveMe;
            Label(root, "SaveMeTitle", "txt_save_me");
            panel.MessageText = Child<TextMeshProUGUI>(root, "SaveMeMessage");
            // Both continue controls call into UICanvas_SaveMe on the panel root; PayCoinsClicked
            // writes its not-enough-coins text into MessageText, built above.
            var ad = Control(root, "SaveMeAdButton", root, "UICanvas_SaveMe", "WatchAdClicked", Prirarix.Input.ID.Button_ContinueRun_AdButton);
            Label(ad, "SaveMeAdLabel", "txt_revive");
            var coins = Control(root, "SaveMeCoinButton", root, "UICanvas_SaveMe", "PayCoinsClicked", Prirarix.Input.ID.Button_ContinueRun);
            Label(coins, "SaveMeCoinLabel", "txt_buy_for");
            // The cost text sits inside the coin control; show fills it with the configured
            // SaveMeCoin cost.
            panel.CoinCostText = Child<TextMeshProUGUI>(coins, "SaveMeCoinCost");
            panel.closeButton = Child<InputListener>(root, "SaveMeCloseButton");
            panel.closeButton.SetArgs(null, Prirarix.Input.ID.Button_ContinueRun_Close);
            Label(panel.closeButton.gameObject, "SaveMeCloseLabel", "txt_close");
            return root;
        });
    }

    /// <summary>
    /// Entry point for all scene content: each RegisterResource call pairs a resource path with a
    /// factory and each RegisterScene a scene name with a builder. Lambda and method-group bodies
    /// run only when invoked, so the order here matters only for direct work such as naming
    /// GroundLayer. Factories still depend on objects the scene builders create, since the home
    /// panel reads Main.instance, GUIManager.instance and MainMenuCamera.instance.
    /// </summary>
    public static void Register()
    {
        SaveMePanel();
        MissionPrefabs();
        BossPrefabs();
        AgeGatePrefab();
        SpecialOfferPanel();
        Host.NameLayer(GroundLayer, "Ground");
        Host.RegisterResource("Characters/Player", Player);
        RacePanels();
        // Runs over every Site strictly between None and COUNT, so each site gets its own three
        // obstacle paths; for a site S they are Structures/S/Obstacles/Barrier_Low, Barrier_High
        // and Wall.
        for (Enums.Site site = Enums.Site.None + 1; site < Enums.Site.COUNT; site++)
        {
            string obstacles = "Structures/" + site + "/Obstacles/";
            Host.RegisterResource(obstacles + "Barrier_Low", () => LaneObjectPrefab("Barrier_Low", Enums.LaneObjectType.Obstacle_H1, new Vector3(0f, 0.5f, 0f), new Vector3(2f, 1f, 0.5f)).gameObject);
            // Heights: Barrier_Low spans 0 to 1, Barrier_High 1.5 to 3 and Wall 0 to 4, each 2
            // wide.
            Host.RegisterResource(obstacles + "Barrier_High", () => LaneObjectPrefab("Barrier_High", Enums.LaneObjectType.Obstacle_H2, new Vector3(0f, 2.25f, 0f), new Vector3(2f, 1.5f, 0.5f)).gameObject);
            Host.RegisterResource(obstacles + "Wall", () => LaneObjectPrefab("Wall", Enums.LaneObjectType.Obstacle_H3, new Vector3(0f, 2f, 0f), new Vector3(2f, 4f, 1f)).gameObject);
        }
        Host.RegisterResource("Structures/Highway_RobotFactory/Obstacles/Ramp_01", RampPrefab);
        // The coin uses Collectable_Coin for both its lane type and its Collectable type.
        Host.RegisterResource("Collectables/Coin_0", () => CollectablePrefab(LaneObjectPrefab("Coin", Enums.LaneObjectType.Collectable_Coin, new Vector3(0f, 1f, 0f), new Vector3(0.8f, 0.8f, 0.8f)), Enums.LaneObjectType.Collectable_Coin));
        InRunPrefabs();
        Host.RegisterResource("GUIPanels/UiCanvas_GameOver", () =>
        {
            var root = new GameObject("UiCanvas_GameOver");
            root.AddComponent<RectTransform>();
            root.AddComponent<GraphicRaycaster>();
            var panel = root.AddComponent<UiCanvas_GameOver>();
            panel.panelType = GUIPANEL.UiCanvas_GameOver;
            panel.closeButton = Child<InputListener>(root, "GameOverCloseButton");
            Label(panel.closeButton.gameObject, "GameOverCloseLabel", "txt_close");
            // MissionResult adds the complete and fail views that init chooses between.
            MissionResult(panel);
            return root;
        });
        Host.RegisterResource("GUIPanels/UiCanvas_Home", () =>
        {
            var root = new GameObject("UiCanvas_Home");
            root.AddComponent<RectTransform>();
            root.AddComponent<GraphicRaycaster>();
            root.AddComponent<UiCanvas_Home>().panelType = GUIPANEL.UiCanvas_Home;
            Label(root, "Title", "txt_play");
            // The free run control asks Main for the run scene, as a restarted mission does.
            var freeRun = Child<InputListener>(root, "FreeRunButton");
            freeRun.target = Main.instance.gameObject;
            freeRun.componentName = "Main";
            freeRun.methodName = "LoadMenuScene";
            freeRun.SetArgs("RestartMission", Prirarix.Input.ID.Button_Menu_FreeRun);
            Label(freeRun.gameObject, "FreeRunLabel", "txt_free_run");
            // The menu's Mission button asks the panel manager for the missions panel.
            var mission = Child<InputListener>(root, "MissionButton");
            mission.target = GUIManager.instance.gameObject;
            mission.componentName = "GUIPanels";
            mission.methodName = "ShowPanel";
            mission.SetArgs("UICanvas_Mission", Prirarix.Input.ID.Button_Menu_Mission);
            Label(mission.gameObject, "MissionLabel", "txt_mission");
            MultiplayerControl(root);
            // Created here for MenuControls to move under the settings control, so it must come
            // before that call.
            Label(root, "SettingsLabel", "txt_settings");
            MenuOffer(root);
            MenuControls(root);
            return root;
        });
        Host.RegisterResource("GUIPanels/UICanvas_Mission", () =>
        {
            var root = new GameObject("UICanvas_Mission");
            root.AddComponent<RectTransform>();
            root.AddComponent<GraphicRaycaster>();
            var panel = root.AddComponent<UiCanvas_Mission>();
            panel.panelType = GUIPANEL.UICanvas_Mission;
            root.AddComponent<Drarofen.AlphaController>();
            // MissionSetObj, MissionSetButton and AnchoredObject are filled by name, each with its
            // own empty RectTransform child.
            foreach (var field in new[] { "MissionSetObj", "MissionSetButton", "AnchoredObject" })
                Set(panel, field, Child<RectTransform>(root, field).gameObject);
            panel.closeButton = Child<InputListener>(root, "CloseButton");
            MissionList(panel);
            return root;
        });
        MenuPanels();
        // Builds Main with its error message, skill executers, event system, loading screen,
        // cheats and tutorials, then the splash slider and the data objects: Database, PlayerData,
        // ResLoad with its configs, mission listings, boss info, the assets of ResLoadAssets and
        // the multiplayer asset, followed by analytics, ads and the store.
        Host.RegisterScene("InitLoadingScene", () =>
        {
            var main = new GameObject("Main");
            var error = new GameObject("ErrorMessage");
            error.transform.SetParent(main.transform, false);
            var mainComponent = main.AddComponent<Main>();
            mainComponent.errorMessageHolder = error;
            mainComponent.errorMsgHeaderText = Child<Text>(error, "Header");
            mainComponent.errorMsgText = Child<Text>(error, "Message");
            // The error message and its header and message texts start hidden under Main.
            error.SetActive(false);
            SkillExecuters(mainComponent);
            Child<DummyEventSystemBase>(main, "DummyEventSystem");
            var loading = Child<Loading>(main, "Loading");
            var loadingScreen = Child<LoadingScreen>(main, "LoadingScreen");
            loadingScreen.LoadingCanvas = Child<Canvas>(loadingScreen.gameObject, "LoadingCanvas");
            loadingScreen.darkenLerpImage = Child<Image>(loadingScreen.LoadingCanvas.gameObject, "Darken");
            loadingScreen.transparentLoadingScreen = Child<RectTransform>(loadingScreen.LoadingCanvas.gameObject, "TransparentLoadingScreen");
            loadingScreen.transparentLoadingScreen.gameObject.SetActive(false);
            CheatPanel(main);
            Tutorials(main);
            var splash = new GameObject("Splash");
            splash.AddComponent<Canvas>();
            loading.LoadingSlider = Child<Slider>(splash, "LoadingSlider");
            new GameObject("Database").AddComponent<Prirarix.Database.Database>();
            new GameObject("PlayerData").AddComponent<PlayerData>();
            // ResLoad is created here and then looked up by type and by name; those lookups find
            // the one just created, so they must follow this line.
            new GameObject("ResLoad").AddComponent<ResLoad>().GeneralConfigs = Resources.Load<GeneralConfigsAsset>("Configs/GeneralConfigs");
            UnityEngine.Object.FindObjectOfType<ResLoad>().allMissionConfig = Resources.LoadAll<MissionListing>("MissionListings");
            UnityEngine.Object.FindObjectOfType<ResLoad>().allBossInfo = new[] { Resources.Load<BossInfo>("BossInfos/SpiderSpaceship") };
            ResLoadAssets();
            GameObject.Find("ResLoad").GetComponent<ResLoad>().multiplayer = Resources.Load<Multiplayer>("Multiplayer");
            new GameObject("Analytics").AddComponent<Analytics>();
            AdsAndStore(mainComponent);
        });
        Host.RegisterScene("InitScene", () =>
        {
            // Order matters: GameConfiguration must exist before MissionSets finds it, and
            // GUIPanels is created last under a new Canvas.
            new GameObject("Settings").AddComponent<Settings>();
            new GameObject("GameConfiguration").AddComponent<Drarofen.GameConfiguration>();
            MissionSets();
            new GameObject("LocManager").AddComponent<LocManager>();
            Audio();
            MenuScene();
            new GameObject("RenderTimeCollector").AddComponent<RenderTimeCollector>();
            new GameObject("EventSystem").AddComponent<EventSystem>();
            var canvas = new GameObject("Canvas");
            canvas.AddComponent<Canvas>();
            // The panel manager sits on a child of this Canvas; UiCanvasMenuTutorial.GetCanvas
            // reaches the Canvas from it through GetComponentInParent.
            Child<GUIPanels>(canvas, "GUIPanels");
        });
        Host.RegisterScene("LoadingScreenScene", () =>
        {
            // A lighter loading screen than Main's: the Canvas is on the LoadingScreen object
            // itself and there is no transparent screen.
            var loadingScreen = new GameObject("LoadingScreen").AddComponent<LoadingScreen>();
            loadingScreen.LoadingCanvas = loadingScreen.gameObject.AddComponent<Canvas>();
            loadingScreen.darkenLerpImage = Child<Image>(loadingScreen.gameObject, "Darken");
        });
        Host.RegisterScene("1.RUN", () =>
        {
            // The player is not built here; it comes from the Characters/Player resource.
            var level = new GameObject("LevelController").AddComponent<LevelController>();
            level.Level = Child<Transform>(level.gameObject, "Level");
            level.StartingPosition = Child<Transform>(level.gameObject, "StartingPosition");
            level.BlockPool = Child<Transform>(level.gameObject, "BlockPool");
            // The camera rig's main camera object becomes the level's MainCamera.
            level.MainCamera = CameraRig().mainCamera.gameObject;
            MissionRun();
            RunSystems(level);
            RaceElements();
        });
    }
}

public static class Program
{
    /// <summary>
    /// Returns 0 once the host's loop ends; frames stays -1 unless a count is given.
    /// </summary>
    public static int Main(string[] args)
    {
        int frames = -1;
        // Reads a --frames N pair, the last one winning; a trailing --frames with no value is
        // skipped because i + 1 must be in range, and int.Parse throws on a non-numeric N.
        // Example: arguments --frames 300 give frames 300.
        for (int i = 0; i + 1 < args.Length; i++)
            if (args[i] == "--frames") frames = int.Parse(args[i + 1]);
        // Register must come first so every resource and scene is known before Host.Run starts,
        // reading from standard input.
        Scenes.Register();
        Host.Run(Console.In, frames);
        return 0;
    }
}
