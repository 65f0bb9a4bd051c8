// A plain stand-in for the Unity engine's PlayerPrefs, written from its callers in src/: ints kept in a
// file that the next run reads, at PLAYERPREFS_PATH, else in the user's local application data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "coin-pusher", "playerprefs.txt");

        internal static void Load()
        {
            values.Clear();
            if(!File.Exists(FilePath)){
                return;
            }
            foreach(string line in File.ReadAllLines(FilePath)){
                string[] pair = line.Split('\t');
                values[pair[0]] = int.Parse(pair[1]);
            }
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteKey(string key)
        {
            values.Remove(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllLines(FilePath, values.Select(pair => pair.Key + "\t" + pair.Value));
        }
    }
}
