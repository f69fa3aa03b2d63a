using UnityEngine;

/// <summary>
/// The character menu; it shows the characters of the stage that its phase names.
/// </summary>
public class CharacterMenu : MonoBehaviour
{
    public Enums.CharacterMenuPhases CharacterMenuPhases;
}
