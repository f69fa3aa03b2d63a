using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Helpers shared by the game's scenes.
/// </summary>
public static class HelperClass
{
    /// <summary>
    /// The line spacing that Thai script needs for its marks above and below the letters.
    /// </summary>
    private const float thaiLineSpacing = 1.3f;

    /// <summary>
    /// Gives every Text in the scene whose text holds Thai characters the larger line spacing; other
    /// texts stay as they are.
    /// </summary>
    public static void AdjustThaiLanguageForAllTextComponents()
    {
        foreach (Text text in Object.FindObjectsOfType<Text>())
        {
            if (text.text.Any(c => c >= '\u0E00' && c <= '\u0E7F'))
                text.lineSpacing = thaiLineSpacing;
        }
    }
}
