// Stand-in for the leaderboard server: keeps the uploaded scores in memory and answers ranked
// slices of them, best score first; each request is logged with its answer. It can be made
// unreachable by a test. EngineLoop.Reset clears it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Sdk
{
    public static class Leaderboard
    {
        public class Entry
        {
            public int uid;
            public string name;
            public int score;
        }

        private static readonly List<Entry> s_entries = new List<Entry>();

        /// <summary>Set by a test: false makes every request fail.</summary>
        public static bool Reachable { get; set; } = true;

        /// <summary>How many players have a score.</summary>
        public static int Count { get { return s_entries.Count; } }

        static Leaderboard()
        {
            EngineLoop.onReset += () => { Reachable = true; s_entries.Clear(); };
        }

        /// <summary>Stores the player's score, replacing the one uploaded before.</summary>
        public static void Upload(int uid, string name, int score)
        {
            if (!Reachable)
            {
                Debug.Log("Sdk: leaderboard upload failed: unreachable");
                return;
            }
            s_entries.RemoveAll(e => e.uid == uid);
            s_entries.Add(new Entry { uid = uid, name = name, score = score });
            Debug.Log("Sdk: leaderboard upload " + uid + " " + name + " " + score);
        }

        /// <summary>
        /// Up to count entries from the 0-based rank start; equal scores keep upload order. Null when
        /// the server can't be reached.
        /// </summary>
        public static List<Entry> Fetch(int start, int count)
        {
            if (!Reachable)
            {
                Debug.Log("Sdk: leaderboard fetch failed: unreachable");
                return null;
            }
            List<Entry> slice = s_entries.OrderByDescending(e => e.score).Skip(start).Take(count).ToList();
            Debug.Log("Sdk: leaderboard fetch from rank " + (start + 1) + ": " + slice.Count + " of " + count + " rows");
            return slice;
        }

        /// <summary>The player's 1-based rank, or -1 without a score.</summary>
        public static int RankOf(int uid)
        {
            int index = s_entries.OrderByDescending(e => e.score).ToList().FindIndex(e => e.uid == uid);
            Debug.Log("Sdk: leaderboard rank of " + uid + ": " + (index < 0 ? "none" : (index + 1).ToString()));
            return index < 0 ? -1 : index + 1;
        }
    }
}
