// Stand-in for the Unity engine's PlayerPrefs: int and float values kept in a plain text file,
// prefs.txt in $GAME_DATA_DIR (else ./save), written on Save() and on quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        /// <summary>
        /// Unlike Unity, which keeps prefs in a fixed per-platform store such as the Windows
        /// registry, this stub reads GAME_DATA_DIR again on every access, so each test's own folder
        /// takes effect.
        /// </summary>
        static string FilePath
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                return Path.Combine(string.IsNullOrEmpty(folder) ? "save" : folder, "prefs.txt");
            }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    Reload();
                }
                return values;
            }
        }

        // ファイルから読み直す (新しいプロセスの起動と同じ)
        internal static void Reload()
        {
            values = new Dictionary<string, string>();
            if (File.Exists(FilePath))
            {
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int sep = line.IndexOf('=');
                    if (sep > 0)
                    {
                        values[line.Substring(0, sep)] = line.Substring(sep + 1);
                    }
                }
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            string value;
            return Values.TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            string value;
            return Values.TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }

        public static void SetFloat(string key, float value) { Values[key] = value.ToString("R", CultureInfo.InvariantCulture); }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            var lines = new List<string>();
            foreach (var pair in Values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(FilePath, lines);
        }
    }
}
