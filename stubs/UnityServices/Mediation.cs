// Stand-in for Unity Mediation: no ad network; loads fail with no fill unless a test sets MediationService.TestFill.
using System;
using System.Threading.Tasks;
using Unity.Services.Core;
using UnityEngine;

namespace Unity.Services.Mediation
{
    public enum AdState { Unloaded, Loading, Loaded, Showing }
    public enum LoadError { Unknown, NoFill }
    public enum ShowError { Unknown, AdNotLoaded }
    public enum ConsentStatus { NotDetermined, Given, Denied }
    public enum DataPrivacyLaw { GDPR, CCPA, PIPL }

    public static partial class MediationInitializationOptionsExtensions
    {
        public static InitializationOptions SetGameId(this InitializationOptions options, string gameId)
        {
            options.GameId = gameId;
            return options;
        }
    }

    public partial class LoadErrorEventArgs : EventArgs
    {
        public LoadError Error { get; }
        public string Message { get; }
        public LoadErrorEventArgs(LoadError error, string message) { Error = error; Message = message; }
    }

    public partial class ShowErrorEventArgs : EventArgs
    {
        public ShowError Error { get; }
        public string Message { get; }
        public ShowErrorEventArgs(ShowError error, string message) { Error = error; Message = message; }
    }

    public partial class RewardEventArgs : EventArgs
    {
        public string Type { get; }
        public string Amount { get; }
        public RewardEventArgs(string type, string amount) { Type = type; Amount = amount; }
    }

    public partial class ImpressionData
    {
    }

    public partial class ImpressionEventArgs : EventArgs
    {
        public string AdUnitId { get; }
        public ImpressionData ImpressionData { get; }
        public ImpressionEventArgs(string adUnitId, ImpressionData impressionData) { AdUnitId = adUnitId; ImpressionData = impressionData; }
    }

    public partial class LoadFailedException : Exception
    {
        public LoadError LoadError { get; }
        public LoadFailedException(LoadError loadError, string message) : base(message) { LoadError = loadError; }
    }

    public partial class ShowFailedException : Exception
    {
        public ShowError ShowError { get; }
        public ShowFailedException(ShowError showError, string message) : base(message) { ShowError = showError; }
    }

    public partial class LoadOptions
    {
    }

    public partial class AdShowOptions
    {
        public bool AutoReload { get; set; }
    }

    public partial interface IInterstitialAd
    {
        string AdUnitId { get; }
        AdState AdState { get; }
        event EventHandler OnLoaded;
        event EventHandler<LoadErrorEventArgs> OnFailedLoad;
        event EventHandler OnShowed;
        event EventHandler OnClicked;
        event EventHandler OnClosed;
        event EventHandler<ShowErrorEventArgs> OnFailedShow;
        Task LoadAsync();
        Task ShowAsync();
    }

    public partial interface IRewardedAd
    {
        string AdUnitId { get; }
        AdState AdState { get; }
        event EventHandler OnLoaded;
        event EventHandler<LoadErrorEventArgs> OnFailedLoad;
        event EventHandler OnShowed;
        event EventHandler OnClicked;
        event EventHandler OnClosed;
        event EventHandler<ShowErrorEventArgs> OnShowFailed;
        event EventHandler<RewardEventArgs> OnUserRewarded;
        Task LoadAsync(LoadOptions loadOptions = null);
        Task ShowAsync(AdShowOptions showOptions = null);
    }

    public partial interface IDataPrivacy
    {
        void UserGaveConsent(ConsentStatus consent, DataPrivacyLaw dataPrivacyLaw);
    }

    public partial class ImpressionEventPublisher
    {
        public event EventHandler<ImpressionEventArgs> OnImpression;
        internal void Publish(object sender, ImpressionEventArgs args) => OnImpression?.Invoke(sender, args);
    }

    public partial class MediationService : IDataPrivacy
    {
        static MediationService instance;

        // Stand-in only: false (no ad network here) makes every load fail with no fill; a test may set it.
        public static bool TestFill;

        public static MediationService Instance => instance ??= new MediationService();

        public IDataPrivacy DataPrivacy => this;
        public ImpressionEventPublisher ImpressionEventPublisher { get; } = new ImpressionEventPublisher();
        public event EventHandler<ImpressionEventArgs> ImpressionEvents;

        internal ConsentStatus Consent;

        public void UserGaveConsent(ConsentStatus consent, DataPrivacyLaw dataPrivacyLaw)
        {
            // Consent is only stored and logged here, whereas the real service passes it on to the
            // ad networks.
            Consent = consent;
            Debug.Log("[Mediation] consent " + consent + " (" + dataPrivacyLaw + ")");
        }

        public IInterstitialAd CreateInterstitialAd(string adUnitId) => new Ad(adUnitId, false);
        public IRewardedAd CreateRewardedAd(string adUnitId) => new Ad(adUnitId, true);

        internal void Impression(Ad ad)
        {
            // The impression data is null here, whereas the real service sends details of the
            // impression.
            var args = new ImpressionEventArgs(ad.AdUnitId, null);
            ImpressionEventPublisher.Publish(ad, args);
            ImpressionEvents?.Invoke(ad, args);
        }

        internal sealed class Ad : IInterstitialAd, IRewardedAd
        {
            readonly bool rewarded;
            public string AdUnitId { get; }
            public AdState AdState { get; private set; }
            public event EventHandler OnLoaded, OnShowed, OnClicked, OnClosed;
            public event EventHandler<LoadErrorEventArgs> OnFailedLoad;
            public event EventHandler<ShowErrorEventArgs> OnFailedShow, OnShowFailed;
            public event EventHandler<RewardEventArgs> OnUserRewarded;

            public Ad(string adUnitId, bool rewarded)
            {
                AdUnitId = adUnitId;
                this.rewarded = rewarded;
            }

            public Task LoadAsync() => LoadAsync(null);

            public Task LoadAsync(LoadOptions loadOptions)
            {
                // A load finishes at once here, so AdState is never Loading, unlike the real ad
                // while it waits on the network.
                if (AdState == AdState.Loaded) return Task.CompletedTask;
                if (TestFill)
                {
                    AdState = AdState.Loaded;
                    OnLoaded?.Invoke(this, EventArgs.Empty);
                    return Task.CompletedTask;
                }
                AdState = AdState.Unloaded;
                const string message = "No ad loaded: no ad network here";
                OnFailedLoad?.Invoke(this, new LoadErrorEventArgs(LoadError.NoFill, message));
                return Task.FromException(new LoadFailedException(LoadError.NoFill, message));
            }

            public Task ShowAsync() => ShowAsync(null);

            public Task ShowAsync(AdShowOptions showOptions)
            {
                if (AdState != AdState.Loaded)
                {
                    const string message = "Ad not loaded";
                    var args = new ShowErrorEventArgs(ShowError.AdNotLoaded, message);
                    OnFailedShow?.Invoke(this, args);
                    OnShowFailed?.Invoke(this, args);
                    return Task.FromException(new ShowFailedException(ShowError.AdNotLoaded, message));
                }
                // Showed, impression, reward and closed all fire at once here, before the task
                // completes, whereas the real ad raises OnClosed only when the player closes it.
                AdState = AdState.Showing;
                OnShowed?.Invoke(this, EventArgs.Empty);
                Instance.Impression(this);
                // The reward type and amount are fixed here, whereas the real ad reports the
                // values set up for the ad unit.
                if (rewarded) OnUserRewarded?.Invoke(this, new RewardEventArgs("reward", "1"));
                AdState = AdState.Unloaded;
                OnClosed?.Invoke(this, EventArgs.Empty);
                if (showOptions != null && showOptions.AutoReload) LoadAsync();
                return Task.CompletedTask;
            }
        }
    }
}
