/// <summary>
/// Enumerations shared by the game's menus and its downloads.
/// </summary>
public class Enums
{
    /// <summary>
    /// The phase that the character menu is opened in, one for each stage of characters unlocked.
    /// </summary>
    public enum CharacterMenuPhases
    {
        SHOW_1,
        SHOW_2,
        SHOW_3
    }

    /// <summary>
    /// The kinds of file that the AssetsController fetches; a file is named after its kind and number.
    /// </summary>
    public enum TypeOfFilesForDownload
    {
        SCENE
    }
}
