// Stand-in for the Unity engine: PlayerPrefs, kept in one JSON file whose path a driver can set.
// Every change is written through, so a crash loses nothing.
using System.Collections.Generic;
using System.Globalization;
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

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key)) Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void SetString(string key, string value) { Set(key, value); }
        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out string v) ? v : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return Values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : defaultValue;
        }
    }
}
