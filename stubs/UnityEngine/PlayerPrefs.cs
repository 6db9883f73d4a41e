// Stand-in for Unity's engine: UnityEngine.PlayerPrefs, kept in a plain text file.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Whole-number settings kept in the file at FilePath (one "key TAB value" line each), read on
    /// first use and again after FilePath changes, written on every change so a restart keeps them.
    /// </summary>
    public static class PlayerPrefs
    {
        private static string _filePath = "PlayerPrefs.txt";
        private static Dictionary<string, int> _values;

        public static string FilePath
        {
            get { return _filePath; }
            set
            {
                _filePath = value;
                _values = null;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void Save()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, int> pair in Values)
            {
                text.Append(pair.Key).Append('\t').Append(pair.Value.ToString(CultureInfo.InvariantCulture)).Append('\n');
            }
            File.WriteAllText(_filePath, text.ToString());
        }

        private static Dictionary<string, int> Values
        {
            get
            {
                if (_values == null)
                {
                    _values = Read(_filePath);
                }
                return _values;
            }
        }

        private static Dictionary<string, int> Read(string path)
        {
            Dictionary<string, int> values = new Dictionary<string, int>();
            if (!File.Exists(path))
            {
                return values;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                int value;
                // The game's keys are fixed names without tabs; any other line is skipped.
                if (parts.Length == 2 && int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                {
                    values[parts[0]] = value;
                }
            }
            return values;
        }
    }
}
