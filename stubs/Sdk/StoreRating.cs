// Stand-in for the app store's rating page: counts how often it was opened. EngineLoop.Reset
// clears it.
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

        public static void Open() { Opened++; }
    }
}
