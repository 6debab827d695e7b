// Stand-in for the app store's rating page: counts and logs each time it was opened.
// EngineLoop.Reset clears it.
using UnityEngine;

namespace Sdk
{
    public static class StoreRating
    {
        public static int Opened { get; private set; }

        static StoreRating()
        {
            EngineLoop.onReset += () => Opened = 0;
        }

        public static void Open()
        {
            Opened++;
            Debug.Log("Sdk: store rating page opened");
        }
    }
}
