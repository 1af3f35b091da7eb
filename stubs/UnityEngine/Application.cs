// Stand-in for the Unity engine, written from the calls that the game's scripts make: the
// application, the log, the clock and PlayerPrefs kept in a file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>False, as in a player build; a caller may set it to run as in the editor.</summary>
        public static bool isEditor { get; set; }

        /// <summary>Saves PlayerPrefs and ends the run at the end of this frame; ignored in the editor.</summary>
        public static void Quit()
        {
            if (!isEditor)
            {
                Host.quitRequested = true;
            }
        }

        /// <summary>No browser here: the URL is printed.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("Open URL: " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(Convert.ToString(message, CultureInfo.InvariantCulture));
        }
    }

    public static class Time
    {
        /// <summary>Every frame here is one fixed step, so Update and FixedUpdate see the same step.</summary>
        public static float deltaTime => Host.Step;
    }

    /// <summary>
    /// Ints and floats by key. Save writes them to the file named by the environment variable
    /// PLAYERPREFS_PATH (by default one in the user's data folder); the next start reads it back.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH");
                return string.IsNullOrEmpty(path)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-player-prefs.txt")
                    : path;
            }
        }

        internal static void Load()
        {
            values.Clear();
            if (File.Exists(FilePath))
            {
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    string[] parts = line.Split('\t');
                    values[parts[0]] = parts[1];
                }
            }
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            var lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
            {
                lines.Add(pair.Key + "\t" + pair.Value);
            }
            File.WriteAllLines(FilePath, lines);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value.ToString("R", CultureInfo.InvariantCulture);
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out string value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out string value) ? float.Parse(value, CultureInfo.InvariantCulture) : 0f;
        }
    }
}
