// Stand-in for the Google Mobile Ads plug-in: an interstitial loads at once (or, while offline is set, fails to) and prints when shown.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class InterstitialAd
    {
        /// <summary>Set by a test: loads fail, as with no network.</summary>
        public static bool offline;
        bool loaded;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            loaded = !offline;
            if (offline && OnAdFailedToLoad != null) OnAdFailedToLoad(this, new AdFailedToLoadEventArgs());
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Console.WriteLine("ad shown");
            loaded = false;
        }

        public void Destroy()
        {
            loaded = false;
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
