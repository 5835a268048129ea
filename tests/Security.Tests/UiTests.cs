using Prirarix.Base;
using UnityEngine;
using Xunit;

public class UiTests
{
    static GUIPanelBase Top => GUIManager.instance.openPanels[GUIManager.instance.openPanels.Count - 1];

    // The home panel's Mission button names GUIPanels.ShowPanel("UICanvas_Mission"): one tap (down, up, click) opens it once, over home.
    [Fact]
    public void TappingTheMissionButtonOpensTheMissionsPanelOverHome()
    {
        BootTests.Boot(120);
        Host.Command("tap MissionButton");
        Host.Step(2);
        Assert.Equal(GUIPANEL.UICanvas_Mission, GUIManager.instance.currentPanel);
        Assert.Equal(new[] { GUIPANEL.UiCanvas_Home, GUIPANEL.UICanvas_Mission }, GUIManager.instance.openPanels.ConvertAll(p => p.panelType));
        Assert.Same(GUIManager.instance.transform, GameObject.Find("UICanvas_Mission").transform.parent);
        Assert.False(GameObject.Find("UICanvas_Mission").GetComponent<UiCanvas_Mission>().isClosing);
    }

    // A close button left unwired calls closeButton_Clicked, which closes only a panel whose CloseAction is Close.
    [Fact]
    public void TheMissionsPanelsCloseButtonReturnsToHomeUnlessThePanelMayNotClose()
    {
        BootTests.Boot(120);
        Host.Command("tap MissionButton");
        Host.Step(1);
        var mission = Top;
        mission.SetCloseAction(GUIPanel_CloseAction.DontClose);
        Host.Command("tap CloseButton");
        Host.Step(1);
        Assert.Equal(GUIPANEL.UICanvas_Mission, GUIManager.instance.currentPanel);
        mission.SetCloseAction(GUIPanel_CloseAction.Close);
        Host.Command("tap CloseButton");
        Host.Step(1);
        Assert.Equal(GUIPANEL.UiCanvas_Home, GUIManager.instance.currentPanel);
        Assert.True(mission == null);
        Assert.Null(GameObject.Find("UICanvas_Mission"));
    }

    // PopPanel closes the panel on top and leaves those under it.
    [Fact]
    public void PopPanelClosesTheTopPanelOnly()
    {
        BootTests.Boot(120);
        var home = Top;
        Host.Command("tap MissionButton");
        GUIManager.instance.PopPanel(true, false);
        Host.Step(1);
        Assert.Equal(GUIPANEL.UiCanvas_Home, GUIManager.instance.currentPanel);
        Assert.True(home != null && home.gameObject.activeSelf);
    }

    // A panel that hides the others while visible hides the panels under it, and they come back when it closes.
    [Fact]
    public void APanelThatHidesOthersHidesThemUntilItCloses()
    {
        BootTests.Boot(120);
        var home = Top;
        Resources.Load<GUIPanelBase>("GUIPanels/UICanvas_Mission").panelInteraction = PanelInteraction.HideOthersWhileVisible;
        Host.Command("tap MissionButton");
        Assert.False(home.gameObject.activeSelf);
        Host.Command("tap CloseButton");
        Assert.True(home.gameObject.activeSelf);
        Assert.Equal(GUIPANEL.UiCanvas_Home, GUIManager.instance.currentPanel);
    }

    // With an Animator the close waits for the animation's event: the panel leaves the stack at once and is destroyed on the event.
    [Fact]
    public void AnAnimatedPanelIsDestroyedWhenItsCloseAnimationEnds()
    {
        BootTests.Boot(120);
        var home = Top;
        home.gameObject.AddComponent<Animator>();
        home.Close(false);
        Host.Step(1);
        Assert.Equal(GUIPANEL.None, GUIManager.instance.currentPanel);
        Assert.True(home != null && home.isClosing);
        home.AnimatorEventCall();
        Host.Step(1);
        Assert.True(home == null);
    }

    // A panel with no prefab is not opened: ShowPanel answers -1 and the stack stays as it was.
    [Fact]
    public void ShowingAPanelWithNoPrefabLeavesTheStackAlone()
    {
        BootTests.Boot(120);
        Assert.Equal(-1, GUIManager.instance.ShowPanel(GUIPANEL.UiCanvas_RateMe));
        Assert.Single(GUIManager.instance.openPanels);
        Assert.Equal(GUIPANEL.UiCanvas_Home, GUIManager.instance.currentPanel);
    }
}
