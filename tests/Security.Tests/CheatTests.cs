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
        // A closed panel is inactive, so GameObject.Find returns null for it.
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
        Assert.Equal("BOSSVERYHARD", Label("DifficultyLabel")); // the last before the COUNT sentinel
        Assert.Equal("GG_DOWNTOWN", Label("ThemeLabel"));
        // Stepping forward from the last entries wraps both labels back to NONE.
        Send("key N");
        Send("key O");
        Assert.Equal("NONE", Label("DifficultyLabel"));
        Assert.Equal("NONE", Label("ThemeLabel"));
        // A second tap on OpenBtn closes the panel again.
        Send("tap OpenBtn");
        Send("tap OpenBtn");
        Assert.Null(GameObject.Find("Cheats/Panel"));
        Send("tap OpenBtn");
        Send("tap CloseBtn");
        Assert.Null(GameObject.Find("Cheats/Panel"));
    }

    [Fact]
    public void ThePickedSiteAndDifficultyBuildTheNextRun()
    {
        BootTests.Boot(120);
        // From NONE, two O steps reach the rooftops site, and two N steps pick the difficulty
        // whose blocks after the start must all be Easy.
        Send("key O");
        Send("key O");
        Send("key N");
        Send("key N");
        Send("tap FreeRunButton");
        Host.Step(60);
        Assert.Equal(Enums.Site.Nomville_Rooftops, LevelController.instance.CurrentSite);
        // The run's first block is the picked site's start block.
        Assert.Equal("RooftopStart", LevelController.instance.ActiveBlocks[0].Template.BlockName);
        for (int i = 1; i < LevelController.instance.ActiveBlocks.Count; i++)
            Assert.Equal(Enums.BlockDifficulty.Easy, LevelController.instance.ActiveBlocks[i].Template.BlockDifficulty);
    }

    [Fact]
    public void EachSiteThePickerOffersStartsARunOfItsOwnBlocks()
    {
        for (Enums.Site site = Enums.Site.COUNT - 1; site > Enums.Site.None; site--)
        {
            BootTests.Boot(120);
            for (Enums.Site picked = Enums.Site.COUNT; picked > site; picked--)
                Send("key I");
            Send("tap FreeRunButton");
            Host.Step(60);
            Assert.Equal(site, LevelController.instance.CurrentSite);
            Assert.True(LevelController.instance.ActiveBlocks.Count > 1);
            Assert.All(LevelController.instance.ActiveBlocks, block => Assert.Equal(site, block.Template.Site));
            // After 60 frames the runner has moved past z 1, so the run really started.
            Assert.True(LevelController.instance.MainCharacterController.transform.position.z > 1f);
        }
    }
}
