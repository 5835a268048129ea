/*
 * Checks pieces that work apart from a run: how version strings turn into ordered integers, how
 * the claim popup closes over frames, and how a rewarded ad with no fill reports failure.
 */
using System;
using Prirarix.Base;
using TMPro;
using UnityEngine;
using Xunit;

public class OutsideTests
{
    [Fact]
    public void AppVersionCodesOrderAsTheVersionsDo()
    {
        // The single & runs both calls, so both out values are assigned; 6.10.0 against 7.0.0
        // checks that a larger minor part does not outrank a major step.
        Assert.True(Tools.generateApplicationVersionInt("6.10.0", out int earlier) & Tools.generateApplicationVersionInt("7.0.0", out int later));
        Assert.True(later > earlier, later + " is not above " + earlier);
    }

    [Fact]
    public void ClaimedRewardPopupFadesShrinksAndGoesOnTheFrameLoop()
    {
        BootTests.Boot(120);
        var root = new GameObject("ClaimRewardPopup");
        var group = root.AddComponent<CanvasGroup>();
        var popup = root.AddComponent<ClaimRewardPopup>();
        popup.Popup = new GameObject("Popup");
        popup.Popup.transform.SetParent(root.transform, false);
        popup.CoinText = popup.Popup.AddComponent<TextMeshProUGUI>();
        popup.Show(30);
        bool closed = false;
        popup.onCloseCallback = () => closed = true;
        // The close callback runs at once, while the fade goes on over the following frames.
        popup.ClaimClose();
        Assert.True(closed);
        Host.Step(6);
        Assert.True(popup != null);
        Assert.InRange(group.alpha, 0.1f, 0.9f);
        Host.Step(8);
        Assert.Equal(0f, group.alpha);
        // After 14 frames alpha is 0 and the popup's object is destroyed, which Unity's == reports
        // as null.
        Assert.True(popup == null);
    }

    [Fact]
    public void RewardedAdWithNoFillRunsTheFailureCallback()
    {
        BootTests.Boot(2);
        AdsController.AdError? failed = null;
        bool skipped = false;
        AdsController.instance.WatchAds(AdPlacement.continue_run, e => skipped = true, e => failed = e);
        // The failure callback has run before any frame steps, with the load error, and the skip
        // callback never did.
        Assert.Equal(AdsController.AdError.E_AdLoadFailed, failed);
        Assert.False(skipped);
        Assert.False(AdsController.instance.IsRewaredAdAvailable);
    }
}
