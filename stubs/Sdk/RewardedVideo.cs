// Stand-in for the phone platform's rewarded video ads: there is no video unless a test has made
// one available; every request is logged with its answer; the ads switch is on unless a test turns
// it off. EngineLoop.Reset restores both.
using UnityEngine;

namespace Sdk
{
    public static class RewardedVideo
    {
        /// <summary>Set by a test: a video can be watched to the end.</summary>
        public static bool Available { get; set; }

        /// <summary>The platform's ads switch: video ads are offered.</summary>
        public static bool Enabled { get; set; } = true;

        static RewardedVideo()
        {
            EngineLoop.onReset += () => { Available = false; Enabled = true; };
        }

        /// <summary>Shows a video; true when it was watched to the end, false for "no video".</summary>
        public static bool Show()
        {
            Debug.Log("Sdk: rewarded video asked for: " + (Available ? "watched" : "no video"));
            return Available;
        }
    }
}
