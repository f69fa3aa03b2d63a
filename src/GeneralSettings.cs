using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's settings and progress for the whole run: each world-one card's stars, points and star
/// thresholds, the stars of each world, what is read from PlayerPrefs at start, the level being played
/// and the pick order that a replay of it repeats.
/// </summary>
public static class GeneralSettings
{
    public static int[] starsWonInLevel = new int[9];
    public static int[] points = new int[9];
    public static float[] fillAmountForStarsByLevel = new float[9];

    // The points for each star of a world-one card: the same rising thresholds for every card.
    public static int[] pointsForFirstStarInLevel = Enumerable.Repeat(10000, 9).ToArray();
    public static int[] pointsForSecondStarInLevel = Enumerable.Repeat(15000, 9).ToArray();
    public static int[] pointsForThirdStarInLevel = Enumerable.Repeat(20000, 9).ToArray();
    public static int[] pointsForFourthStarInLevel = Enumerable.Repeat(25000, 9).ToArray();
    public static int[] pointsForFifthStarInLevel = Enumerable.Repeat(30000, 9).ToArray();

    /// <summary>
    /// The stars won in each world; index 0 is world one.
    /// </summary>
    public static int[] starsInWorld = new int[2];

    public static int numberOfUnlockedLevelInWorldOne;
    public static int remindMeLater;
    public static int rateUsOneShown;

    public static int currentWorld;
    public static int currentLevel;

    /// <summary>
    /// The pick order of the current level's hidden objects, kept so that a replay repeats it.
    /// </summary>
    public static List<string> keysToRepeat = new List<string>();

    public static int world2CurrentLevel;

    /// <summary>
    /// For each world-two level, the number of the game being played in it; 1 for the first.
    /// </summary>
    public static int[] world2GameNumberInLevel = Enumerable.Repeat(1, 9).ToArray();

    static GeneralSettings()
    {
        ReadPlayerPrefs();
    }

    /// <summary>
    /// Reads the unlocked count and the rate-us flags from the keys that the game saved, as at its start.
    /// </summary>
    public static void ReadPlayerPrefs()
    {
        numberOfUnlockedLevelInWorldOne = PlayerPrefs.GetInt("numberOfUnlockedLevelInWorldOne", 1);
        remindMeLater = PlayerPrefs.GetInt("remindMeLater");
        rateUsOneShown = PlayerPrefs.GetInt("rateUsOneShown");
    }
}
