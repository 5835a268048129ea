/*
 * Wraps one Unity Mediation rewarded ad unit: InitServices initializes Unity Services, then
 * creates the ad, hooks its events and starts the first delayed load. ShowAd stores the caller's
 * skip, click and reward callbacks in fields that the ad's event handlers invoke later, and it
 * reports early failures through its own failure callback. When an ad closes, the skip callback
 * runs, all stored callbacks are cleared and a new load is scheduled, so one instance goes through
 * a cycle of load, show, close and reload. Load results are forwarded to MainBase so ad
 * availability can be refreshed.
 */
using System;
using System.Threading.Tasks;
using Unity.Services.Core;
using Unity.Services.Mediation;
using UnityEngine;

public class RewardedAds
{
    private IRewardedAd ad;

    private Action<EventArgs> onRewardCallback;
    private Action<EventArgs> onSkipCallback;
    private Action<EventArgs> onClickCallback;
    
    private bool hasComplete;
    
    public bool IsInitialized
    {
       // Reflects the global Unity Services state and does not show whether the ad exists or has
       // loaded.
       get { return UnityServices.State == ServicesInitializationState.Initialized; }
    }

    public bool IsAdAvailable
    {
        get 
        {
            // The ad stays null until InitServices has finished initializing and called SetupAd.
            if(ad == null)
                return false;
            
            return ad.AdState == AdState.Loaded;
        }
    }

    /// <summary>
    /// Because this method is async void, callers cannot await it. IsAdAvailable stays false until
    /// services initialize and a load completes at least five seconds later.
    /// </summary>
    public async void InitServices(string gameId, string adUnitId)
    {
        InitializationOptions options = new InitializationOptions()
            .SetGameId(gameId);
        
        await UnityServices.InitializeAsync(options);
        
        Debug.Log("Mediation Service - Loaded with " + adUnitId);
        MediationService.Instance.ImpressionEvents += ImpressionEvent;
        
        SetupAd(adUnitId);
    }
    
    public async void ShowAd(Action<EventArgs> onSkipCallback, Action<EventArgs> onClickCallback, Action<EventArgs> onRewardCallback, Action<AdsController.AdError> onFailedCallback)
    {
        // Callbacks are stored before the checks below, so they replace those of any earlier call
        // even when this attempt fails.
        this.onSkipCallback = onSkipCallback;
        this.onClickCallback = onClickCallback;
        this.onRewardCallback = onRewardCallback;

        // The failure code depends on where the attempt stops: no ad gives E_AdUnknowFailed, an ad
        // that is not loaded gives E_AdLoadFailed, and an exception from ShowAsync gives
        // E_AdShowFailed.
        if (ad == null)
        {
            Debug.Log("No Ad is existed");
            onFailedCallback?.Invoke(AdsController.AdError.E_AdUnknowFailed);
            
            return;
        }

        if (!ad.AdState.Equals(AdState.Loaded))
        {
            Debug.Log("Ad is not loaded");
            onFailedCallback?.Invoke(AdsController.AdError.E_AdLoadFailed);

            return;
        }
        
        try
        {
            hasComplete = false;
            
            AdShowOptions showOptions = new AdShowOptions();
            // With AutoReload off, the next ad is loaded by LoadAd when this one closes.
            showOptions.AutoReload = false;
            
            await ad.ShowAsync(showOptions);
        }
        catch (Exception e)
        {
            Debug.Log("Ad show fail: " + e.Message);
            
            onFailedCallback?.Invoke(AdsController.AdError.E_AdShowFailed);
        }
    }

    private void SetupAd(string adUnitId)
    {
        // The handlers attached here supply every later callback and reload. SetupAd runs once for
        // each InitServices call.
        ad = MediationService.Instance.CreateRewardedAd(adUnitId);
		
        ad.OnLoaded += AdLoaded;
        ad.OnFailedLoad += AdFailedLoad;
				
        ad.OnShowed += AdShowed;
        ad.OnShowFailed += AdShowFailed;
				
        ad.OnClosed += AdClosed;
        ad.OnClicked += AdClicked;
				
        ad.OnUserRewarded += UserRewarded;
        
        LoadAd();
    }

    private void AdShowFailed(object sender, ShowErrorEventArgs e)
    {
        Debug.Log("Ad: " + "Ad Show Failed - ");
    }

    private void AdShowed(object sender, EventArgs e)
    {
        Debug.Log("Ad: " + "Ad Showed - ");
    }

    private async void LoadAd()
    {
        // Each load request is sent 5 seconds after setup or after the last ad closed.
        await Task.Delay(5000);
        
        Debug.Log("Ad: " + "Ad Loading - ");
        
        LoadOptions loadOptions = new LoadOptions();
        try
        {
            await ad.LoadAsync(loadOptions);
        }
        catch (LoadFailedException e)
        {
            // No fill: AdFailedLoad has run; the ad stays unloaded.
            Debug.Log("Ad load failed: " + e.Message);
        }
    }

    private void AdLoaded(object sender, EventArgs e)
    {
        Debug.Log("Ad: " + "Ad Loaded - ");
        // Both a successful load and a failed load notify MainBase, so it can recheck
        // IsAdAvailable.
        MainBase._instance.AdAvailabilityChanged();
    }

    private void AdFailedLoad(object sender, LoadErrorEventArgs e)
    {
        Debug.Log("Ad: " + "Ad Failed Load - ");
        MainBase._instance.AdAvailabilityChanged();
    }

    private void AdClosed(object sender, EventArgs e)
    {
        Debug.Log("Ad: " + "Ad Closed - ");
        
        // The skip callback runs on every close, including after a reward, so it works as the
        // close notice.
        onSkipCallback?.Invoke(e);
        // Callbacks are cleared before reloading so that a later ad cannot invoke this show's
        // callbacks.
        ReleaseCallback();
        LoadAd();
    }

    private void AdClicked(object sender, EventArgs e)
    {
        Debug.Log("Ad: " + "Ad Clicked - ");
        
        onClickCallback?.Invoke(e);
    }

    private void ImpressionEvent(object sender, ImpressionEventArgs args) 
    {
        // Impression data is pretty-printed as JSON for the log.
        object impressionData = args.ImpressionData != null ? 
            JsonUtility.ToJson(args.ImpressionData, true) : "null";
        string message = "Impression event from ad unit id " + args.AdUnitId + " " + impressionData;

        Debug.Log(message);
    }

    private void UserRewarded(object sender, RewardEventArgs e)
    {
        Debug.Log("Ad: " + "User Rewarded");
        
        // RewardedAds is not a MonoBehaviour, so the coroutine runs on the AdsController instance.
        AdsController.instance.StartCoroutine(WaitForRewardCallback(e));
    }
    
    private System.Collections.IEnumerator WaitForRewardCallback(EventArgs e)
    {
        // Kept here: AdClosed releases the callbacks before the ad leaves the Showing state.
        Action<EventArgs> rewardCallback = onRewardCallback;
        // Checks at the end of each frame until the ad leaves the Showing state, so the reward
        // callback fires only after the ad has finished displaying.
        while (ad.AdState.Equals(AdState.Showing))
        {
            yield return new WaitForEndOfFrame();
        }
        
        rewardCallback?.Invoke(e);
    }
    
    private void ReleaseCallback()
    {
        onSkipCallback = null;
        onClickCallback = null;
        onRewardCallback = null;
    }
}
