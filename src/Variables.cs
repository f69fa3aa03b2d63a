using UnityEngine;

/// <summary>
/// The game's state for the whole run: which menus are on, which world-one cards are unlocked and which
/// character menu prompts were shown, the last two read from PlayerPrefs.
/// </summary>
public static class Variables
{
    public static bool mainMenuOn;
    public static bool settingsOn;
    public static bool isLevelImageLoaded;

    /// <summary>
    /// 1 for each unlocked world-one card: card 0 always, the others as GameControllerMainMenu.SetPlayerPrefs
    /// saved them.
    /// </summary>
    public static int[] isLevelUnlocked;

    public static int isCharacterMenuShown1x;
    public static int isCharacterMenuShown2x;
    public static int isCharacterMenuShown3x;

    static Variables()
    {
        ReadPlayerPrefs();
    }

    /// <summary>
    /// Reads the unlocked cards and the prompts shown from the keys that the game saved, as at its start.
    /// </summary>
    public static void ReadPlayerPrefs()
    {
        isLevelUnlocked = new[]
        {
            1,
            PlayerPrefs.GetInt("levelTwoUnlocked"),
            PlayerPrefs.GetInt("levelTwoTAUnlocked"),
            PlayerPrefs.GetInt("levelThreeUnlocked"),
            PlayerPrefs.GetInt("levelThreeTAUnlocked"),
            PlayerPrefs.GetInt("levelFourUnlocked"),
            PlayerPrefs.GetInt("levelFourTAUnlocked"),
            PlayerPrefs.GetInt("levelFiveUnlocked"),
            PlayerPrefs.GetInt("levelFiveTAUnlocked")
        };
        isCharacterMenuShown1x = PlayerPrefs.GetInt("isCharacterMenuShown1x");
        isCharacterMenuShown2x = PlayerPrefs.GetInt("isCharacterMenuShown2x");
        isCharacterMenuShown3x = PlayerPrefs.GetInt("isCharacterMenuShown3x");
    }
}
