// The host's part: what each scene holds, as the scene files would, then the stand-in's frame loop.
using System;
using System.Reflection;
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

    // The home panel's settings and trophy road controls.
    static void MenuControls(GameObject home)
    {
        var settings = Child<InputListener>(home, "SettingsButton");
        settings.target = GUIManager.instance.gameObject;
        settings.componentName = "GUIPanels";
        settings.methodName = "ShowPanel";
        settings.SetArgs("UiCanvas_Settings", Prirarix.Input.ID.Button_Settings);
        home.transform.Find("SettingsLabel").SetParent(settings.transform, false);
        var trophy = Child<InputListener>(home, "TrophyButton");
        trophy.target = MainMenuCamera.instance.gameObject;
        trophy.componentName = "MainMenuCamera";
        trophy.methodName = "TrophyWindow";
        trophy.SetArgs(null, Prirarix.Input.ID.Button_TrophyWindowOpen);
        Label(trophy.gameObject, "TrophyLabel", "txt_trophy_road");
    }

    // A trophy badge: its reward (image, count), the premium one and the title.
    static TrophyRewardTemplate RewardTemplate(GameObject parent, string name)
    {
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
        view.pController.player = Child<Transform>(view.gameObject, "MenuPlayer");
    }

    public static void Register()
    {
        Host.RegisterResource("GUIPanels/UiCanvas_Home", () =>
        {
            var root = new GameObject("UiCanvas_Home");
            root.AddComponent<RectTransform>();
            root.AddComponent<GraphicRaycaster>();
            root.AddComponent<UiCanvas_Home>().panelType = GUIPANEL.UiCanvas_Home;
            Label(root, "Title", "txt_play");
            Label(root, "FreeRunLabel", "txt_free_run");
            // The menu's Mission button asks the panel manager for the missions panel.
            var mission = Child<InputListener>(root, "MissionButton");
            mission.target = GUIManager.instance.gameObject;
            mission.componentName = "GUIPanels";
            mission.methodName = "ShowPanel";
            mission.SetArgs("UICanvas_Mission", Prirarix.Input.ID.Button_Menu_Mission);
            Label(mission.gameObject, "MissionLabel", "txt_mission");
            Label(root, "SettingsLabel", "txt_settings");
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
            foreach (var field in new[] { "MissionSetObj", "MissionSetButton", "AnchoredObject" })
                Set(panel, field, Child<RectTransform>(root, field).gameObject);
            panel.closeButton = Child<InputListener>(root, "CloseButton");
            return root;
        });
        MenuPanels();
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
            new GameObject("ResLoad").AddComponent<ResLoad>();
            ResLoadAssets();
            new GameObject("Analytics").AddComponent<Analytics>();
            new GameObject("AdsController").AddComponent<AdsController>();
        });
        Host.RegisterScene("InitScene", () =>
        {
            new GameObject("Settings").AddComponent<Settings>();
            new GameObject("GameConfiguration").AddComponent<Drarofen.GameConfiguration>();
            new GameObject("LocManager").AddComponent<LocManager>();
            Audio();
            MenuScene();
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
        Host.RegisterScene("1.RUN", () => new GameObject("Run"));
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
