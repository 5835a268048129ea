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
        return player;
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
            podium.characterPositions = new Transform[3];
            podium.PlacementTexts = new TextMeshPro[3];
            for (int i = 0; i < 3; i++)
            {
                podium.characterPositions[i] = Child<Transform>(root, "PodiumPlace" + (i + 1));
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
            opponent.AddComponent<GhostPlaybackVisual>();
            Child<Animator>(opponent, "Model");
            return opponent;
        });
    }

    // The home panel's multiplayer control starts a race.
    static void MultiplayerControl(GameObject home)
    {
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
        elements.uiEngine.uieMenuMultiplayerWait.gameObject.SetActive(false);
    }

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
        RacePanels();
        foreach (string site in new[] { "Highway_RobotFactory", "Nomville_Rooftops" })
        {
            string obstacles = "Structures/" + site + "/Obstacles/";
            Host.RegisterResource(obstacles + "Barrier_Low", () => LaneObjectPrefab("Barrier_Low", Enums.LaneObjectType.Obstacle_H1, new Vector3(0f, 0.5f, 0f), new Vector3(2f, 1f, 0.5f)).gameObject);
            Host.RegisterResource(obstacles + "Barrier_High", () => LaneObjectPrefab("Barrier_High", Enums.LaneObjectType.Obstacle_H2, new Vector3(0f, 2.25f, 0f), new Vector3(2f, 1.5f, 0.5f)).gameObject);
            Host.RegisterResource(obstacles + "Wall", () => LaneObjectPrefab("Wall", Enums.LaneObjectType.Obstacle_H3, new Vector3(0f, 2f, 0f), new Vector3(2f, 4f, 1f)).gameObject);
        }
        Host.RegisterResource("Structures/Highway_RobotFactory/Obstacles/Ramp_01", RampPrefab);
        Host.RegisterResource("Collectables/Coin_0", () => LaneObjectPrefab("Coin", Enums.LaneObjectType.Collectable_Coin, new Vector3(0f, 1f, 0f), new Vector3(0.8f, 0.8f, 0.8f)).gameObject);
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
            MultiplayerControl(root);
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
            GameObject.Find("ResLoad").GetComponent<ResLoad>().multiplayer = Resources.Load<Multiplayer>("Multiplayer");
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
            RaceElements();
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
