// Stands in for the Google Mobile Ads SDK's custom native template ad: only the type, which
// CustomNativeEventArgs carries; no ad is ever loaded here.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}
