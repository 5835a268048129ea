/*
 * Routes ad requests from game code to one interstitial and one rewarded ad wrapper, chosen per
 * placement, and keeps one persistent instance in the static field. Awake picks the platform's ad
 * unit ids and starts both wrappers, and a consent change runs that startup again. Finished ads
 * raise two watch counters held by GameController. For certain placements, specific counter values
 * become Adjust milestone events, and the stored placement tells that later analytics step what it
 * is reporting.
 */
using System;
using com.adjust.sdk;
using Prirarix.Base;
using Unity.Services.Mediation;
using Unity.Services.Core;
using UnityEngine;

public class AdsController : MonoBehaviour
{

    public static AdsController instance;

    [SerializeField]
    string gameId;

    [SerializeField]
    string androidInterstitialAdUnitId;
    [SerializeField]
    string androidRewardedAdUnitId;
    [SerializeField]
    string iosInterstitialAdUnitId;
    [SerializeField]
    string iosRewardedAdUnitId;

    InterstitialAds interstitialAd;
    RewardedAds rewardedAd;

    AdPlacement currentAdPlacement;

    string[] keys;


    /// <summary>
    /// Reads false until the wrapper has finished initialising services, created its ad and loaded
    /// it.
    /// </summary>
    public bool IsInterstitialAdAvailable { get => interstitialAd.IsAdAvailable; }
    public bool IsRewaredAdAvailable { get => rewardedAd.IsAdAvailable; }
    public AdPlacement CurrentAdPlacement { get => currentAdPlacement; }
    
    private void Awake()
    {
        // A second copy leaves the first as the static instance. It removes only its own component
        // and returns before any ad setup.
        if (instance != null)
        {
            Destroy(this);
            return;
        }
        instance = this;
        DontDestroyOnLoad(this);
        
        // The iPhone player uses the iOS unit ids, and every other platform, the editor included,
        // uses the Android ones.
        interstitialAd = new();
        interstitialAd.InitServices(gameId, Application.platform == RuntimePlatform.IPhonePlayer ? iosInterstitialAdUnitId : androidInterstitialAdUnitId);
        rewardedAd = new();
        rewardedAd.InitServices(gameId, Application.platform == RuntimePlatform.IPhonePlayer ? iosRewardedAdUnitId : androidRewardedAdUnitId);
    }

    /// <summary>
    /// Shows the ad that belongs to the given placement.
    /// </summary>
    /// <param name="adPlacement">Requesting AdPlacement</param>
    /// <param name="adSkipCallback">Ad skip callback</param>
    /// <param name="adFailedCallback">Ad failed callback</param>
    public void WatchAds(AdPlacement adPlacement, Action<EventArgs> adSkipCallback, Action<AdError> adFailedCallback)
    {
        // Stored first so that SendAdjustAnalytics reads this placement, whether it runs now or
        // later from the reward callback. A placement not listed below shows nothing and calls no
        // callback.
        currentAdPlacement = adPlacement;
        switch (adPlacement)
        {
            case AdPlacement.AD_SWITCH_SECTION:
            case AdPlacement.AD_INVITE_NEED_HELP:
            case AdPlacement.free_shop_item:
                // Runs before the ad shows, so the count is not yet raised. Of these three
                // placements, only free_shop_item can send an event.
                SendAdjustAnalytics();
                // The skip callback is handed over as the close callback, so the caller hears back
                // when the interstitial closes.
                ShowInterstitialAd(adSkipCallback, null, adFailedCallback);
                break;
            case AdPlacement.AD_RUN_AWAY:
            case AdPlacement.AD_REVIVE_AMMO:
            case AdPlacement.continue_run:
            case AdPlacement.AD_GET_GOLD_GEM:
                // No reward callback is passed here. Callers learn of the outcome only through the
                // skip and failed callbacks.
                ShowRewardedAd(adSkipCallback, null, null, adFailedCallback);
                break;
        }
    }

    /// <summary>
    /// If consent has not yet been requested and decided upon, do not initialize Ads or Analytics SDKs.
    /// Do not request or show any ads.
    /// Do not initialize Analytics SDK and do not send any data for development and/or debugging.
    /// See https://docs.unity.com/ads/HandlingUserPrivacy.html for managing your users’ privacy.
    /// </summary>
    /// <param name="consentGiven">Is Consent given</param>
    public void CheckPerzonalizedAds(bool consentGiven)
    {
        // Records the GDPR choice, then runs both wrappers' setup again, which creates fresh ad
        // objects.
        MediationService.Instance.DataPrivacy.UserGaveConsent(consentGiven ? ConsentStatus.Given : ConsentStatus.Denied, DataPrivacyLaw.GDPR);
        interstitialAd.InitServices(gameId, Application.platform == RuntimePlatform.IPhonePlayer ? iosInterstitialAdUnitId : androidInterstitialAdUnitId);
        rewardedAd.InitServices(gameId, Application.platform == RuntimePlatform.IPhonePlayer ? iosRewardedAdUnitId : androidRewardedAdUnitId);
    }

    void SendAdjustAnalytics()
    {
        // Of the rewarded placements, AD_RUN_AWAY and AD_GET_GOLD_GEM never send milestones. The
        // counter must equal a listed value at the moment of the call: 9 sends ADS_TEN_WATCHED,
        // while 10 or 48 send nothing.
        switch (currentAdPlacement)
        {
            case AdPlacement.AD_REVIVE_AMMO:
            case AdPlacement.continue_run:
            case AdPlacement.free_shop_item:
                switch (GameController.WatchAds)
                {
                    case 4:
                        SendAdjustEvent(AdEventToken.Instance.TypeList.ADS_FIVE_WATCHED);
                        break;
                    case 9:
                        SendAdjustEvent(AdEventToken.Instance.TypeList.ADS_TEN_WATCHED);
                        break;
                    case 14:
                        SendAdjustEvent(AdEventToken.Instance.TypeList.ADS_FIFTEEN_WATCHED);
                        break;
                    case 19:
                        SendAdjustEvent(AdEventToken.Instance.TypeList.ADS_TWENTY_WATCHED);
                        break;
                    case 24:
                        SendAdjustEvent(AdEventToken.Instance.TypeList.ADS_TWENTYFIVE_WATCHED);
                        break;
                    case 49:
                        SendAdjustEvent(AdEventToken.Instance.TypeList.ADS_FIFTY_WATCHED);
                        break;
                }
                break;
        }
    }
    
    public enum AdError
    {
        E_AdInitFailed,
        E_AdLoadFailed,
        E_AdShowFailed,
        E_AdUnknowFailed,
    }

    public enum AdEventType
    {
        ADS_AD_WATCHED,
        ADS_FIVE_WATCHED,
        ADS_TEN_WATCHED,
        ADS_FIFTEEN_WATCHED,
        ADS_TWENTY_WATCHED,
        ADS_TWENTYFIVE_WATCHED,
        ADS_FIFTY_WATCHED,
    }

    void ShowInterstitialAd(Action<EventArgs> adCloseCallback, Action<EventArgs> adClickCallback, Action<AdError> adFailedCallback)
    {
        // The += gives a delegate that runs the caller's callback and then the counting. With a
        // null caller callback, only the counting runs. The counters rise on close, never on
        // failure.
        adCloseCallback += obj =>
        {
            GameController.Instance.SaveData.totalAdsWatched++;
            GameController.WatchAds++;
        };
        interstitialAd.ShowAd(adCloseCallback, adClickCallback, adFailedCallback);
    }

    void ShowRewardedAd(Action<EventArgs> adSkipCallback, Action<EventArgs> adClickCallback, Action<EventArgs> adRewardCallback, Action<AdError> adFailedCallback)
    {
        rewardedAd.ShowAd(adSkipCallback,
            adClickCallback,
            args =>
            {
                // The counters rise before SendAdjustAnalytics, so it sees a count that includes
                // this ad.
                adRewardCallback?.Invoke(args);
                GameController.Instance.SaveData.totalAdsWatched++;
                GameController.WatchAds++;
                SendAdjustAnalytics();
            },
            adFailedCallback);
    }

    #region AdjustSDK

    private void SendAdjustEvent(string token)
    {
        Adjust.trackEvent(new AdjustEvent(token));
    }
    #endregion
}
