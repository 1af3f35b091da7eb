// Stand-in for the Unity engine, written from the calls that the game's scripts make: scenes by
// build index, and a stand-in of the analytics service that prints its events and sends nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Host.sceneToLoad = sceneBuildIndex;
        }

        public static Scene GetActiveScene()
        {
            return Host.activeScene;
        }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        /// <summary>Every event sent in this run, for a caller to read.</summary>
        public static readonly List<string> Sent = new List<string>();

        public static void CustomEvent(string customEventName)
        {
            Record(customEventName);
        }

        internal static void Record(string entry)
        {
            Sent.Add(entry);
            Console.WriteLine("Analytics: " + entry);
        }
    }

    public static class AnalyticsEvent
    {
        public static void LevelStart(string levelName, int levelIndex)
        {
            Analytics.Record("LevelStart " + levelName + " " + levelIndex);
        }

        public static void LevelComplete(string levelName, int levelIndex)
        {
            Analytics.Record("LevelComplete " + levelName + " " + levelIndex);
        }

        public static void LevelFail(string levelName, int levelIndex)
        {
            Analytics.Record("LevelFail " + levelName + " " + levelIndex);
        }
    }
}
