// The host's part: what each scene holds, as the scene files would, then the stand-in's frame loop.
using System;
using System.Reflection;
using Cinemachine;
using Prirarix.Base;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scenes
{
    static T Child<T>(GameObject parent, string name) where T : Component
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    // A scene file sets serialized private fields too.
    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

    static TMP_Text Label(GameObject parent, string name, string locKey)
    {
        var text = Child<TextMeshProUGUI>(parent, name);
        if (locKey != null) text.gameObject.AddComponent<LocTextUI>().LocalizationKey = locKey;
        return text;
    }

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
        panel.SetActive(false);
    }

    // The runner: its controllers, the stand and slide colliders, a body and an animated model.
    static GameObject Player()
    {
        var player = new GameObject("Player");
        var character = player.AddComponent<MainCharacterController>();
        var runner = player.AddComponent<BasicRunnerController>();
        character.BasicRunner = runner;
        runner.StandCollider = player.GetComponent<SphereCollider>();
        runner.StandCollider.center = new Vector3(0f, 1f, 0f);
        runner.StandCollider.radius = 1f;
        runner.SlideCollider = player.AddComponent<CapsuleCollider>();
        runner.SlideCollider.center = new Vector3(0f, 0.5f, 0f);
        runner.SlideCollider.radius = 0.5f;
        runner.SlideCollider.direction = 2;
        runner.SlideCollider.enabled = false;
        player.AddComponent<Rigidbody>().isKinematic = true;
        Child<Animator>(player, "Model");
        runner.ghostDataRecorder = new Prirarix.GhostData.GhostDataRecorder();
        runner.Settings = new BasicRunnerController.BasicRunnerSettings
        {
            MovementSpeed = 8f, RunAccelerationDuration = 0.5f, RunAccelerationCurve = AnimationCurve.Linear(0, 0, 1, 1),
            LaneChangeDuration = 0.25f, LaneChangeMovementCurve = AnimationCurve.Linear(0, 0, 1, 1),
            JumpDistance = 8f, JumpHeight = 2.5f, JumpCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0)),
            SlideDistance = 5f,
            rampEnterTargetSpeedMultiplier = 0.75f, rampEnterDecelerationDuration = 0.2f, rampEnterDecelerationCurve = AnimationCurve.Linear(0, 0, 1, 1),
            animationIDDeath = -1, animationDeathLength = 1f, deathIdleDelay = 0.5f,
        };
        PlayerInRun(player, character, runner);
        return player;
    }

    // What the runner needs in the run: its skills and the controller they read, the boost effect, trails and their
    // anchors, and how it stumbles and drops.
    static void PlayerInRun(GameObject player, MainCharacterController character, BasicRunnerController runner)
    {
        player.AddComponent<PlayerSkills>();
        var spline = Child<Dreamteck.Splines.SplineComputer>(player, "Spline");
        player.AddComponent<PlayerController>().Runner = new PlayerController.RunnerInfo { CoinLayer = 1 << GroundLayer, Spline = spline };
        player.AddComponent<Dreamteck.Splines.SplineFollower>().spline = spline;
        character.boostEffect = Child<ParticleSystem>(player, "BoostEffect");
        character.frontTrailPrefabBoost = character.rearLeftTrailPrefabBoost = character.rearRightTrailPrefabBoost = Resources.Load<GameObject>("Particles/Trail_Boost");
        character.frontTrailObject = Child<Transform>(player, "FrontTrail");
        character.rearLeftTrailObject = Child<Transform>(player, "RearLeftTrail");
        character.rearRightTrailObject = Child<Transform>(player, "RearRightTrail");
        var settings = runner.Settings;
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
        hud.MissionCounterUI = Child<MissionCounterUI>(root, "MissionCounterUI");
        return root;
    }

    // The skills' controls in the run: stamina bar, power-up button, boost counter and level, multi-hit counter.
    static void SkillsCanvas()
    {
        var canvas = new GameObject("SkillsCanvas");
        canvas.AddComponent<Canvas>();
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
        ui.stamina.SetActive(false);
        ui.boostCount.SetActive(false);
        ui.speedBoostLevel.SetActive(false);
    }

    // The run's systems beside the level: the likes and their asset, power-ups and particles, the race session.
    static void RunSystems(LevelController level)
    {
        level.LikesSystem = level.gameObject.AddComponent<LikesSystem>();
        SquadRunner.Settings.ActiveMap.LikesAsset = Resources.Load<LikesAsset>("Configs/LikesAsset");
        var powerUps = new GameObject("PowerUps");
        powerUps.AddComponent<PowerUpManager>();
        powerUps.AddComponent<CheatCodeHandler>();
        powerUps.AddComponent<PlayerInputController>();
        powerUps.AddComponent<CollectableManager>();
        powerUps.AddComponent<ParticleManager>().prefabs = Array.ConvertAll(Enum.GetNames(typeof(ParticleManager.Particle)), name => Child<ParticleSystem>(powerUps, name));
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
        var powerUps = new[] { Enums.LaneObjectType.Collectable_SpeedBoost, Enums.LaneObjectType.Collectable_Magnet, Enums.LaneObjectType.Collectable_DoubleCoins };
        for (int i = 0; i < powerUps.Length; i++)
        {
            var type = powerUps[i];
            Host.RegisterResource("PU/Collectables/CollectablePower_" + i, () => CollectablePrefab(LaneObjectPrefab(type.ToString(), Enums.LaneObjectType.Collectable_PowerUp, new Vector3(0f, 1f, 0f), new Vector3(0.8f, 0.8f, 0.8f)), type));
        }
        Host.RegisterResource("Structures/Highway_RobotFactory/Obstacles/Hole", () =>
        {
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
        laneObject.gameObject.layer = GroundLayer;
        return laneObject;
    }

    // A ramp rising 2 over 8 along the lane: its tilted collider carries the Ramp tag.
    static GameObject RampPrefab()
    {
        var ramp = new GameObject("Ramp_01").AddComponent<LaneObject>();
        ramp.ObjectType = Enums.LaneObjectType.Obstacle_RA;
        var slope = Child<BoxCollider>(ramp.gameObject, "RampCollider");
        slope.size = new Vector3(2f, 1f, 8.246f);
        slope.transform.localPosition = new Vector3(0f, 0.515f, 4.121f);
        slope.transform.localEulerAngles = new Vector3(-14.036f, 0f, 0f);
        slope.gameObject.layer = GroundLayer;
        slope.tag = "Ramp";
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
        mainCamera.tag = "MainCamera";
        mainCamera.gameObject.AddComponent<CinemachineBrain>();
        mainCamera.gameObject.AddComponent<Skybox>();
        cameras.RunningCameraDolly = Child<TargetFollower>(rig, "RunningCameraDolly");
        cameras.BasicRunner_Cam_1 = Child<CinemachineVirtualCamera>(rig, "BasicRunner_Cam_1");
        cameras.RunningCamera = cameras.BasicRunner_Cam_1.gameObject.AddComponent<SmartFollower>();
        cameras.RunningCamera.testSetting = FollowerSetting.FollowerSettingType.Default;
        cameras.RunningCamera.settings = new[] { new FollowerSetting { type = FollowerSetting.FollowerSettingType.Default, offset = new Vector3(0f, 3f, -6f), cameraFOV = 60f } };
        cameras.RunningCamera.signals = new FollowerSignal[0];
        cameras.menuCameras = Child<MenuCameras>(rig, "MenuCameras");
        cameras.menuCameras.MainMenuCamera = Child<CinemachineVirtualCamera>(cameras.menuCameras.gameObject, "MenuCam_1");
        cameras.runBackground = new GameObject("RunBackground");
        cameras.runBackground.transform.SetParent(rig.transform, false);
        cameras.spaceBackground = new GameObject("SpaceBackground");
        cameras.spaceBackground.transform.SetParent(rig.transform, false);
        return cameras;
    }

    const int GroundLayer = 8;

    // Main's skill executers; the NoKill one is persistent, so a level's cleanup leaves its skills running.
    static void SkillExecuters(Main main)
    {
        main.skillExecuter = Child<Prirarix.Skills.SkillExecuter>(main.gameObject, "SkillExecuter");
        main.skillExecuterNoKill = Child<Prirarix.Skills.SkillExecuter>(main.gameObject, "SkillExecuterNoKill");
        main.skillExecuterNoKill.isPersistent = true;
    }

    public static void Register()
    {
        Host.NameLayer(GroundLayer, "Ground");
        Host.RegisterResource("Characters/Player", Player);
        foreach (string site in new[] { "Highway_RobotFactory", "Nomville_Rooftops" })
        {
            string obstacles = "Structures/" + site + "/Obstacles/";
            Host.RegisterResource(obstacles + "Barrier_Low", () => LaneObjectPrefab("Barrier_Low", Enums.LaneObjectType.Obstacle_H1, new Vector3(0f, 0.5f, 0f), new Vector3(2f, 1f, 0.5f)).gameObject);
            Host.RegisterResource(obstacles + "Barrier_High", () => LaneObjectPrefab("Barrier_High", Enums.LaneObjectType.Obstacle_H2, new Vector3(0f, 2.25f, 0f), new Vector3(2f, 1.5f, 0.5f)).gameObject);
            Host.RegisterResource(obstacles + "Wall", () => LaneObjectPrefab("Wall", Enums.LaneObjectType.Obstacle_H3, new Vector3(0f, 2f, 0f), new Vector3(2f, 4f, 1f)).gameObject);
        }
        Host.RegisterResource("Structures/Highway_RobotFactory/Obstacles/Ramp_01", RampPrefab);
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
            Label(root, "SettingsLabel", "txt_settings");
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
            foreach (var field in new[] { "MissionSetObj", "MissionSetButton", "AnchoredObject" })
                Set(panel, field, Child<RectTransform>(root, field).gameObject);
            panel.closeButton = Child<InputListener>(root, "CloseButton");
            return root;
        });
        Host.RegisterScene("InitLoadingScene", () =>
        {
            var main = new GameObject("Main");
            var error = new GameObject("ErrorMessage");
            error.transform.SetParent(main.transform, false);
            var mainComponent = main.AddComponent<Main>();
            mainComponent.errorMessageHolder = error;
            mainComponent.errorMsgHeaderText = Child<Text>(error, "Header");
            mainComponent.errorMsgText = Child<Text>(error, "Message");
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
            var splash = new GameObject("Splash");
            splash.AddComponent<Canvas>();
            loading.LoadingSlider = Child<Slider>(splash, "LoadingSlider");
            new GameObject("Database").AddComponent<Prirarix.Database.Database>();
            new GameObject("PlayerData").AddComponent<PlayerData>();
            new GameObject("ResLoad").AddComponent<ResLoad>().GeneralConfigs = Resources.Load<GeneralConfigsAsset>("Configs/GeneralConfigs");
            new GameObject("Analytics").AddComponent<Analytics>();
            new GameObject("AdsController").AddComponent<AdsController>();
        });
        Host.RegisterScene("InitScene", () =>
        {
            new GameObject("Settings").AddComponent<Settings>();
            new GameObject("GameConfiguration").AddComponent<Drarofen.GameConfiguration>();
            new GameObject("LocManager").AddComponent<LocManager>();
            new GameObject("AudioSystem").AddComponent<AudioSystem>();
            new GameObject("RenderTimeCollector").AddComponent<RenderTimeCollector>();
            new GameObject("EventSystem").AddComponent<EventSystem>();
            var canvas = new GameObject("Canvas");
            canvas.AddComponent<Canvas>();
            Child<GUIPanels>(canvas, "GUIPanels");
        });
        Host.RegisterScene("LoadingScreenScene", () =>
        {
            var loadingScreen = new GameObject("LoadingScreen").AddComponent<LoadingScreen>();
            loadingScreen.LoadingCanvas = loadingScreen.gameObject.AddComponent<Canvas>();
            loadingScreen.darkenLerpImage = Child<Image>(loadingScreen.gameObject, "Darken");
        });
        Host.RegisterScene("1.RUN", () =>
        {
            var level = new GameObject("LevelController").AddComponent<LevelController>();
            level.Level = Child<Transform>(level.gameObject, "Level");
            level.StartingPosition = Child<Transform>(level.gameObject, "StartingPosition");
            level.BlockPool = Child<Transform>(level.gameObject, "BlockPool");
            level.MainCamera = CameraRig().mainCamera.gameObject;
            RunSystems(level);
        });
    }
}

public static class Program
{
    public static int Main(string[] args)
    {
        int frames = -1;
        for (int i = 0; i + 1 < args.Length; i++)
            if (args[i] == "--frames") frames = int.Parse(args[i + 1]);
        Scenes.Register();
        Host.Run(Console.In, frames);
        return 0;
    }
}
