// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): only the consent enum src names.
namespace GoogleMobileAds.Api
{
    public enum UserPrivacyConsent : byte { Unknown, Granted, Denied }
}
