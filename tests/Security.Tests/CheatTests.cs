using TMPro;
using UnityEngine;
using Xunit;

public class CheatTests
{
    static string Label(string name) => GameObject.Find(name).GetComponent<TMP_Text>().text;
    static void Send(string command) { Host.Command(command); Host.Step(1); }

    [Fact]
    public void KeysStepThePickersAndOpenBtnOpensThePanel()
    {
        BootTests.Boot(2);
        Assert.Equal("NONE", Label("DifficultyLabel"));
        Assert.Null(GameObject.Find("Cheats/Panel"));
        Send("key N");
        Send("key O");
        Assert.Equal("VERYEASY", Label("DifficultyLabel"));
        Assert.Equal("NOMVILLE_STREETS", Label("ThemeLabel"));
        Send("tap OpenBtn");
        Assert.NotNull(GameObject.Find("Cheats/Panel"));
    }

    [Fact]
    public void PickersWrapAtBothEndsAndThePanelButtonsToggleAndClose()
    {
        BootTests.Boot(2);
        Send("key P");
        Send("key I");
        Assert.Equal("COUNT", Label("DifficultyLabel"));
        Assert.Equal("COUNT", Label("ThemeLabel"));
        Send("key N");
        Assert.Equal("NONE", Label("DifficultyLabel"));
        Send("tap OpenBtn");
        Send("tap OpenBtn");
        Assert.Null(GameObject.Find("Cheats/Panel"));
        Send("tap OpenBtn");
        Send("tap CloseBtn");
        Assert.Null(GameObject.Find("Cheats/Panel"));
    }
}
