// Stand-in for the phone platform's banner and interstitial ads: records what is shown and logs
// each request; the switch for these ads is on unless a test turns it off. EngineLoop.Reset
// restores both.
using UnityEngine;

namespace Sdk
{
    public static class Ads
    {
        /// <summary>Whether a banner is showing.</summary>
        public static bool BannerVisible { get; private set; }

        /// <summary>How many interstitials were shown.</summary>
        public static int Interstitials { get; private set; }

        /// <summary>The platform's switch for banner and interstitial ads.</summary>
        public static bool Enabled { get; set; } = true;

        static Ads()
        {
            EngineLoop.onReset += () => { BannerVisible = false; Interstitials = 0; Enabled = true; };
        }

        public static void ShowBanner()
        {
            BannerVisible = true;
            Debug.Log("Sdk: banner shown");
        }

        public static void HideBanner()
        {
            BannerVisible = false;
            Debug.Log("Sdk: banner hidden");
        }

        public static void ShowInterstitial()
        {
            Interstitials++;
            Debug.Log("Sdk: interstitial shown");
        }
    }
}
