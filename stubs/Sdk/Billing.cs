// Stand-in for the phone platform's billing: a purchase answers "unpaid" unless a test has made
// purchases pay, and every request is recorded and logged with its answer. EngineLoop.Reset
// clears both.
using System.Collections.Generic;
using UnityEngine;

namespace Sdk
{
    public static class Billing
    {
        /// <summary>Set by a test: purchases from now on are paid.</summary>
        public static bool Pays { get; set; }

        /// <summary>The purchases asked for, oldest first: goods id and pay channel.</summary>
        public static readonly List<(int goodsId, int channel)> Requests = new List<(int, int)>();

        static Billing()
        {
            EngineLoop.onReset += () => { Pays = false; Requests.Clear(); };
        }

        /// <summary>Asks to buy goodsId through a channel (0 WeChat, 1 Alipay); true when it was paid.</summary>
        public static bool Purchase(int goodsId, int channel)
        {
            Requests.Add((goodsId, channel));
            Debug.Log("Sdk: purchase of goods " + goodsId + " through channel " + channel + ": " + (Pays ? "paid" : "unpaid"));
            return Pays;
        }
    }
}
