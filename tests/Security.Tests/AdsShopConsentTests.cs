/*
 * Checks three flows of the booted game through its scene objects and stored values: the age gate
 * on a first start, an offer purchase that fails unless AppStore.TestPaid is set, and ad requests
 * with and without fill. Each test boots scene 0, then drives it with commands and frames. The
 * TestPaid and TestFill flags are switched off in finally blocks, so a failing step does not leave
 * them on for later tests.
 */
using System.Collections.Generic;
using System.Threading;
using Prirarix.Base;
using Prirarix.UserDataHandling;
using TMPro;
using Unity.Services.Mediation;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AdsShopConsentTests
{
    /// <summary>
    /// GameObject.Find only returns active objects, so a missing or hidden label ends the test with
    /// a null reference instead of a wrong text.
    /// </summary>
    static string Label(string name) => GameObject.Find(name).GetComponent<TMP_Text>().text;
    /// <summary>
    /// One frame runs after each command, so the tap's effect is in place before the next assertion
    /// reads it.
    /// </summary>
    static void Send(string command) { Host.Command(command); Host.Step(1); }

    [Fact]
    public void AgeGateAsksOnAFirstStartKeepsTheAnswerAndDoesNotAskAgain()
    {
        // A boot with zero frames resets the host and sets the data folder before the keys are
        // deleted, so the 120-frame boot after it starts with no stored age or consent.
        BootTests.Boot(0);
        foreach (string key in new[] { "UserAge", "ConsentGiven_PersonalizedAds", "ConsentGiven_Analytics" })
            PlayerPrefs.DeleteKey(key);
        BootTests.Boot(120);
        var logs = new List<string>();
        // The handler is added after the boot, so the log check below sees only messages from the
        // age-gate steps on.
        Application.logMessageReceived += (text, stack, type) => logs.Add(text);
        Assert.Equal("Please select your age", Label("AgeGateBubble"));
        // A tap before any age is chosen leaves the gate open, which the next line checks.
        Send("tap AgeGatePlay");
        Assert.NotNull(GameObject.Find("AgeGatePlay"));
        // The stdin commands have no drag: the value is set as a drag along the slider would.
        GameObject.Find("AgeSlider").GetComponent<Slider>().value = 12;
        Send("tap AgeGatePlay");
        Send("tap AgeGateAccept");
        Host.Step(2);
        Assert.Null(GameObject.Find("AgeGateAccept"));
        Assert.Equal(12, IntValueController.GetValue(IntValues.UserAge));
        // The consent flag is expected to be set while the mediation log for age 12 reports
        // Denied, so the stored answer and the ads outcome are checked separately.
        Assert.True(PlayerDataManager.GetOrCreateInstance.userData.getIntFlag(IntValueFlag.ConsentGiven_PersonalizedAds));
        // Under the age of consent the ads stay unpersonalised.
        Assert.Contains("[Mediation] consent Denied (GDPR)", logs);

        // A further boot on the same stored values must not show the gate again.
        BootTests.Boot(120);
        Assert.Null(GameObject.Find("AgeGatePlay"));
    }

    [Fact]
    public void AnUnpaidOfferPurchaseFailsAndGivesNothingAPaidOneGivesTheItems()
    {
        BootTests.Boot(120);
        // The magnet-token count is read first so both purchase attempts are measured against it.
        int tokens = IntValueController.GetValue(IntValues.Currency_TokenMagnet);
        Send("tap MenuOfferButton");
        Assert.Equal("Magnet pack", Label("OfferName"));
        Send("tap BuyButton");
        Assert.Equal("Purchase failed", Label("BuyButtonText"));
        Assert.Equal(tokens, IntValueController.GetValue(IntValues.Currency_TokenMagnet));

        AppStore.TestPaid = true;
        // The finally block switches TestPaid off even if the tap throws.
        try { Send("tap BuyButton"); }
        finally { AppStore.TestPaid = false; }
        // The pack adds five tokens: starting from 3, the count must read 8.
        Assert.Equal(tokens + 5, IntValueController.GetValue(IntValues.Currency_TokenMagnet));
        Assert.Equal("Purchase complete", Label("OfferDescription"));
        Assert.Null(GameObject.Find("BuyButton"));
    }

    [Fact]
    public void ANoFillAdReachesTheFailurePathAndAFilledOnePaysOnClose()
    {
        BootTests.Boot(120);
        int watched = GameController.WatchAds;
        // Both listed placements without fill must, after two frames, clear the pending ad and
        // leave no ad available, and neither may count as watched.
        foreach (var (placement, type) in new[] { (AdPlacement.continue_run, AdType.video), (AdPlacement.free_shop_item, AdType.interstitial) })
        {
            Main.instance.WatchAd(placement, type, "");
            Host.Step(2);
            Assert.Null(Main.instance.currentAdToWatch);
            Assert.False(Main.instance._isAdAvailable);
        }
        Assert.Equal(watched, GameController.WatchAds);
        // A placement that the ads do not list shows nothing and calls nothing back.
        Main.instance.WatchAd(AdPlacement.Game_Over, AdType.video, "");
        Host.Step(2);
        // The unlisted placement is still the pending ad two frames later, because nothing clears
        // it.
        Assert.Equal(AdPlacement.Game_Over, Main.instance.currentAdToWatch.adPlacement);

        MediationService.TestFill = true;
        try
        {
            // The game is booted again with TestFill on, so the ad setup of this start sees filled
            // loads.
            BootTests.Boot(120);
            // The first load is sent 5 s (wall clock) after the ad is set up.
            Thread.Sleep(5500);
            Host.Step(2);
            Assert.True(Main.instance._isAdAvailable);
            Main.instance.WatchAd(AdPlacement.continue_run, AdType.video, "");
            Host.Step(2);
        }
        finally { MediationService.TestFill = false; }
        Assert.Null(Main.instance.currentAdToWatch);
        // A filled ad closing clears the pending ad and raises the watch count by one.
        Assert.Equal(watched + 1, GameController.WatchAds);
    }
}
