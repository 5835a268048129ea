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

    // The missions list: its entries (UIMission's fields), the claim popup and the reward set's popup.
    static void MissionPrefabs()
    {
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
            popup.ClaimBtn.onClick.AddListener(popup.ClaimClose);
            Label(popup.ClaimBtn.gameObject, "PopupClaimLabel", "txt_claim");
            return root;
        });
        Host.RegisterResource("UI/MissionRewardSet1", () =>
        {
            var root = new GameObject("MissionRewardSet1");
            Child<Image>(root, "RewardArt");
            return root;
        });
    }

    static GameObject MissionEntry<T>(string name) where T : UIMission
    {
        var root = new GameObject(name);
        root.AddComponent<RectTransform>();
        var entry = root.AddComponent<T>();
        var stars = Child<RectTransform>(root, "StarsGroup").gameObject;
        Set(entry, "StarsGroup", stars);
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
        claim.onClick.AddListener(entry.Claim);
        Label(claim.gameObject, "ClaimLabel", "txt_claim");
        Set(entry, "ClaimBtn", claim);
        var open = Child<Button>(root, "MissionOpenBtn");
        open.onClick.AddListener(entry.Open);
        Set(entry, "OpenBtn", open);
        return root;
    }

    static void MissionList(UiCanvas_Mission panel)
    {
        var scroll = Child<ScrollRect>(panel.gameObject, "MissionScroll");
        scroll.content = Child<RectTransform>(scroll.gameObject, "ScrollingContent");
        Set(panel, "ScrollRect", scroll);
        Set(panel, "ScrollingContent", scroll.content.transform);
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
        coins.SetActive(true);
        Set(panel, "coinUIController", coinUI);
    }

    // The menu scene's side-quest set 1 and its reward popup.
    static void MissionSets()
    {
        UnityEngine.Object.FindObjectOfType<Drarofen.GameConfiguration>().SideQuestSet = 1;
        var sequences = new GameObject("SequenceManager").AddComponent<UI.Sequences.Mission.SequenceManager>();
        sequences.testMonoBehavior = sequences.gameObject.AddComponent<UI.Sequences.Mission.MissionRewardSets>();
        sequences.testMonoBehavior.missionRewardSet1 = Resources.Load<GameObject>("UI/MissionRewardSet1");
    }

    public static void Register()
    {
        MissionPrefabs();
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
            MissionList(panel);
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
            new GameObject("ResLoad").AddComponent<ResLoad>();
            UnityEngine.Object.FindObjectOfType<ResLoad>().allMissionConfig = Resources.LoadAll<MissionListing>("MissionListings");
            new GameObject("Analytics").AddComponent<Analytics>();
            new GameObject("AdsController").AddComponent<AdsController>();
        });
        Host.RegisterScene("InitScene", () =>
        {
            new GameObject("Settings").AddComponent<Settings>();
            new GameObject("GameConfiguration").AddComponent<Drarofen.GameConfiguration>();
            MissionSets();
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
