/// <summary>
/// The texts that the menus show, in English.
/// </summary>
public static class LanguageManager
{
    public static string pointsToNextStar = "Points to next star: ";
    public static string youWonAllStars = "You won all the stars!";

    /// <summary>
    /// Holds the digit 3, the stars needed, which the menu swaps for the stars still needed.
    /// </summary>
    public static string unlockNextLevel = "Win 3 more stars in the previous level to unlock";

    public static string unlockNextLevelSingular = "Win 1 more star in the previous level to unlock";
    public static string locked = "Locked";
}
