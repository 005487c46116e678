// Stand-in of the Unity engine: saved settings, lines "key=value" in PlayerPrefs.txt beside the
// program, read at first use and written at each change.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly string s_Path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        /// <summary>
        /// Only int values are kept, in a text file. Unity's PlayerPrefs also stores floats and
        /// strings, in a store that depends on the platform.
        /// </summary>
        private static Dictionary<string, int> s_Values;

        private static Dictionary<string, int> Values
        {
            get
            {
                if (s_Values == null)
                {
                    s_Values = new Dictionary<string, int>();
                    if (File.Exists(s_Path))
                    {
                        foreach (string line in File.ReadAllLines(s_Path))
                        {
                            int equals = line.IndexOf('=');
                            s_Values[line.Substring(0, equals)] = int.Parse(line.Substring(equals + 1));
                        }
                    }
                }
                return s_Values;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        private static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in Values)
                lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(s_Path, lines);
        }
    }
}
