// Stand-in for UnityEngine.PlayerPrefs: the game's saved whole numbers, kept in a plain text file,
// PlayerPrefs.txt, in Application.persistentDataPath, one "key<TAB>value" a line. They are written on Save
// and when the program ends, as Unity writes them on quit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static string folder;

        static PlayerPrefs()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => Save();
        }

        /// <summary>
        /// The values of the current persistent data folder, read from its file when that folder is new.
        /// </summary>
        static Dictionary<string, int> Values
        {
            get
            {
                if (folder != Application.persistentDataPath)
                {
                    folder = Application.persistentDataPath;
                    string file = Path.Combine(folder, "PlayerPrefs.txt");
                    values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
                }
                return values;
            }
        }

        public static void SetInt(string key, int value) => Values[key] = value;

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out int value) ? value : defaultValue;

        public static void Save()
        {
            if (values == null) return;
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "PlayerPrefs.txt"), values.Select(p => p.Key + "\t" + p.Value));
        }
    }
}
