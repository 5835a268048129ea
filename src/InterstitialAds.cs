using System;
using Unity.Services.Core;
using Unity.Services.Mediation;
using UnityEngine;

public class InterstitialAds
{
    IInterstitialAd ad;
    Action<EventArgs> onCloseCallback;
    Action<EventArgs> onClickCallback;
    
    public bool IsInitialized => UnityServices.State == ServicesInitializationState.Initialized;
    public bool IsAdAvailable => ad != null && ad.AdState == AdState.Loaded;
    
    /// <summary>
    /// Because this is async void, the caller cannot await it. ad stays null until initialization
    /// finishes, and IsAdAvailable reports false until then.
    /// </summary>
    public async void InitServices(string gameId, string adUnitId)
    {
        var options = new InitializationOptions();
        options.SetGameId(gameId);
        await UnityServices.InitializeAsync(options);
        SetupAd(adUnitId);
    }

    /// <summary>
    /// A later call overwrites the stored callbacks. A load with no fill reports E_AdLoadFailed
    /// once and ends the request.
    /// </summary>
    public async void ShowAd(Action<EventArgs> onCloseCallback, Action<EventArgs> onClickCallback, Action<AdsController.AdError> onFailedCallback)
    {
        this.onClickCallback = onClickCallback;
        this.onCloseCallback = onCloseCallback;
        if (ad == null)
        {
            onFailedCallback?.Invoke(AdsController.AdError.E_AdShowFailed);
            return;
        }
        // This ensures that we go through our load cycle before trying to show
        while (!this.IsAdAvailable)
        {
            // Start the load cycle and wait until complete
            try
            {
                await ad.LoadAsync();
            }
            catch (LoadFailedException)
            {
                // No fill: loading again at once would fail the same way.
                onFailedCallback?.Invoke(AdsController.AdError.E_AdLoadFailed);
                return;
            }
            if(this.IsAdAvailable)
            {
                // The ad is ready to show.
                Debug.Log("Ad loaded successfully");
                // The callbacks will trigger as the ad progresses
                await ad.ShowAsync();
                // break out of the loop
                break;
            }
            // The ad is not ready to show, schedule another try
            onFailedCallback?.Invoke(AdsController.AdError.E_AdShowFailed);
        }
    }

    void SetupAd(string adUnitId)
    {
        // Each call creates a new ad and adds another impression handler to the shared publisher,
        // so repeated setup logs each impression more than once.
        ad = MediationService.Instance.CreateInterstitialAd(adUnitId);

        // Load Events
        ad.OnLoaded += AdLoaded;
        ad.OnFailedLoad += AdFailedLoad;

        // Show Events
        ad.OnShowed += AdShowed;
        ad.OnClosed += AdClosed;
        ad.OnClicked += AdClicked;
        ad.OnFailedShow += AdShowFailed;

        // Impression Event
        MediationService.Instance.ImpressionEventPublisher.OnImpression += ImpressionEvent;
    }

    private void AdShowFailed(object sender, ShowErrorEventArgs e)
    {
        this.ReleaseCallback();
    }

    private void AdShowed(object sender, EventArgs e)
    {
    }
    
    async void LoadAd()
    {
        // IMPORTANT! Only load content AFTER initialization (in this example, initialization is handled at a higher level).
        //After ad is loaded event will fire
        await ad.LoadAsync();
    }

    private void AdLoaded(object sender, EventArgs e)
    {
    }

    private void AdFailedLoad(object sender, LoadErrorEventArgs e)
    {
        ReleaseCallback();
    }

    /// <summary>
    /// Invoked before the release, so the close callback runs once per shown ad.
    /// </summary>
    private void AdClosed(object sender, EventArgs e)
    {
        onCloseCallback?.Invoke(e);
        ReleaseCallback();
    }

    private void AdClicked(object sender, EventArgs e)
    {
        onClickCallback?.Invoke(e);
    }

    private void ImpressionEvent(object sender, ImpressionEventArgs args)
    {
        // ImpressionData may be null; it is logged as the text null.
        var impressionData = args.ImpressionData != null ? JsonUtility.ToJson(args.ImpressionData, true) : "null";
        Debug.Log($"Impression event from ad unit id {ad.AdUnitId} - {impressionData}");
    }

    private void ReleaseCallback()
    {
        this.onClickCallback = null;
        this.onCloseCallback = null;
    }
}
