// Stand-in for Unity's PlayerPrefs: float and string values by key, kept in PlayerPrefs.txt in the
// working directory, read at first use and written by Save, so a saved game is there on the next start.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, object> values;

        static Dictionary<string, object> Values => values ??= Read();

        static Dictionary<string, object> Read()
        {
            var read = new Dictionary<string, object>();
            if (File.Exists(FileName))
            {
                foreach (var parts in File.ReadAllLines(FileName).Select(line => line.Split('\t', 3)))
                {
                    read[parts[0]] = parts[1] == "f" ? float.Parse(parts[2], CultureInfo.InvariantCulture) : parts[2];
                }
            }
            return read;
        }

        /// <summary>
        /// Unity also writes the prefs to disk when the application quits; here they reach the file
        /// only through this call.
        /// </summary>
        public static void Save()
        {
            File.WriteAllLines(FileName, Values.Select(pair => pair.Key + (pair.Value is float value
                ? "\tf\t" + value.ToString("R", CultureInfo.InvariantCulture) : "\ts\t" + pair.Value)));
        }

        public static float GetFloat(string key, float defaultValue) => Values.TryGetValue(key, out var value) && value is float f ? f : defaultValue;

        public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var value) && value is string s ? s : defaultValue;

        public static void SetFloat(string key, float value)
        {
            Values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }
    }
}
