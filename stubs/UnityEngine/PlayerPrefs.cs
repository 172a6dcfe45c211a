// Stand-in for Unity's PlayerPrefs: keys and values kept in a JSON file so that saved progress
// survives a restart. The file is $PLAYERPREFS_FILE, or PlayerPrefs.json in the working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> _values;

        private static string filePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                return string.IsNullOrEmpty(path) ? Path.Combine(Environment.CurrentDirectory, "PlayerPrefs.json") : path;
            }
        }

        private static Dictionary<string, string> values
        {
            get
            {
                if (_values == null)
                {
                    _values = File.Exists(filePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(filePath))
                        : new Dictionary<string, string>();
                }
                return _values;
            }
        }

        // Drops what was not saved; the next read loads the file again.
        internal static void reload()
        {
            _values = null;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            string value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void Save()
        {
            File.WriteAllText(filePath, JsonSerializer.Serialize(values));
        }
    }
}
