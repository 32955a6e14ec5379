// A plain stand-in of the Google Mobile Ads plugin's rewarded video service, not the plugin itself:
// no network and no ads. LoadAd makes one video ready, Show plays it and uses it up, and the host
// reads how many were shown.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        bool loaded;
        public int shown { get; private set; }

        public void LoadAd(AdRequest request, string adUnitId) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            shown++;
        }
    }
}
