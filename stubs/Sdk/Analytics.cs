// Stand-in for the analytics service: records and logs each event sent. EngineLoop.Reset clears
// them.
using System.Collections.Generic;
using UnityEngine;

namespace Sdk
{
    public static class Analytics
    {
        /// <summary>The events sent, oldest first: name and value ("" when there is none).</summary>
        public static readonly List<(string name, string value)> Events = new List<(string, string)>();

        static Analytics()
        {
            EngineLoop.onReset += Events.Clear;
        }

        public static void Send(string name, string value)
        {
            Events.Add((name, value));
            Debug.Log("Sdk: analytics event " + name + " " + value);
        }
    }
}
