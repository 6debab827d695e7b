// Stand-in for the Unity engine: PlayerPrefs, kept in one JSON file whose path a driver can set.
// Every change is written through, so a crash loses nothing.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class PlayerPrefs
    {
        private static string s_path = Path.Combine(System.AppContext.BaseDirectory, "PlayerPrefs.json");
        private static Dictionary<string, string> s_values;

        /// <summary>The file the values live in; setting it reads that file afresh.</summary>
        public static string FilePath
        {
            get { return s_path; }
            set
            {
                s_path = value;
                s_values = null;
            }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (s_values == null)
                    s_values = File.Exists(s_path)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(s_path))
                        : new Dictionary<string, string>();
                return s_values;
            }
        }

        private static void Set(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        public static void Save()
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(s_path));
            Directory.CreateDirectory(dir);
            File.WriteAllText(s_path, JsonSerializer.Serialize(Values));
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void SetString(string key, string value) { Set(key, value); }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out string v) ? v : defaultValue;
        }
    }
}
