// Stand-in for the phone platform's banner and interstitial ads: records what is shown.
// EngineLoop.Reset clears it.
using UnityEngine;

namespace Sdk
{
    public static class Ads
    {
        /// <summary>Whether a banner is showing.</summary>
        public static bool BannerVisible { get; private set; }

        /// <summary>How many interstitials were shown.</summary>
        public static int Interstitials { get; private set; }

        static Ads()
        {
            EngineLoop.onReset += () => { BannerVisible = false; Interstitials = 0; };
        }

        public static void ShowBanner() { BannerVisible = true; }

        public static void HideBanner() { BannerVisible = false; }

        public static void ShowInterstitial() { Interstitials++; }
    }
}
