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

    // A control that calls target's component method, as the scene wires it.
    static GameObject Control(GameObject parent, string name, GameObject target, string component, string method, Prirarix.Input.ID id)
    {
        var control = Child<InputListener>(parent, name);
        control.target = target;
        control.componentName = component;
        control.methodName = method;
        control.SetArgs(null, id);
        return control.gameObject;
    }

    // The ad ids are serialized fields, set before Awake as a scene sets them; the purchase handler sits on Main.
    static void AdsAndStore(Main main)
    {
        main.IAPHandler = Child<IAPHandlerBase>(main.gameObject, "IAPHandler");
        var go = new GameObject("AdsController");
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
            Set(gate.ageSlider, "m_Min", 1f);
            Set(gate.ageSlider, "m_Max", 99f);
            Set(gate.ageSlider, "m_WholeNumbers", true);
            gate.ageText = Child<TextMeshProUGUI>(gate.AgeGateView.gameObject, "AgeText");
            gate.ageReasoningText = Child<TextMeshProUGUI>(gate.AgeGateView.gameObject, "AgeReasoning");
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
            panel.BuyButton = buy.GetComponent<InputListener>();
            panel.BuyButtonText = Child<TextMeshProUGUI>(buy, "BuyButtonText");
            panel.closeButton = Child<InputListener>(root, "OfferCloseButton");
            return root;
        });
    }

    // The home menu's offer control opens the special offer panel.
    static void MenuOffer(GameObject home)
    {
        var offer = Control(home, "MenuOfferButton", GUIManager.instance.gameObject, "GUIPanels", "ShowPanel", Prirarix.Input.ID.Button_MenuOffer);
        offer.GetComponent<InputListener>().SetArg1("UICanvas_SpecialOffer");
        Label(offer, "MenuOfferLabel", "Shop_Offer_1_name");
    }

    public static void Register()
    {
        AgeGatePrefab();
        SpecialOfferPanel();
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
            MenuOffer(root);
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
            new GameObject("ResLoad").AddComponent<ResLoad>().GeneralConfigs = Resources.Load<GeneralConfigsAsset>("GeneralConfigs");
            new GameObject("Analytics").AddComponent<Analytics>();
            AdsAndStore(mainComponent);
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
