// Stand-in for the phone platform's rewarded video ads: there is no video unless a test has made
// one available; every request is counted and logged with its answer; the ads switch is on unless
// a test turns it off. EngineLoop.Reset restores all three.
using UnityEngine;

namespace Sdk
{
    public static class RewardedVideo
    {
        /// <summary>Set by a test: a video can be watched to the end.</summary>
        public static bool Available { get; set; }

        /// <summary>The platform's ads switch: video ads are offered.</summary>
        public static bool Enabled { get; set; } = true;

        /// <summary>How many times a video was asked for.</summary>
        public static int Requests { get; private set; }

        static RewardedVideo()
        {
            EngineLoop.onReset += () => { Available = false; Requests = 0; Enabled = true; };
        }

        /// <summary>Shows a video; true when it was watched to the end, false for "no video".</summary>
        public static bool Show()
        {
            Requests++;
            Debug.Log("Sdk: rewarded video asked for: " + (Available ? "watched" : "no video"));
            return Available;
        }
    }
}
