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

    // Main's skill executers; the NoKill one is persistent, so a level's cleanup leaves its skills running.
    static void SkillExecuters(Main main)
    {
        main.skillExecuter = Child<Prirarix.Skills.SkillExecuter>(main.gameObject, "SkillExecuter");
        main.skillExecuterNoKill = Child<Prirarix.Skills.SkillExecuter>(main.gameObject, "SkillExecuterNoKill");
        main.skillExecuterNoKill.isPersistent = true;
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
            new GameObject("ResLoad").AddComponent<ResLoad>();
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
