using UnityEngine;

/// <summary>
/// Opens and closes the menus of a scene.
/// </summary>
public class MenuManager : MonoBehaviour
{
    public void DisableObject(GameObject objectToDisable)
    {
        objectToDisable.SetActive(false);
    }

    /// <summary>
    /// Shows the menu over the one open, which stays open beneath it.
    /// </summary>
    public void ShowMenuWithoutClosePreviousMenu(GameObject menu)
    {
        menu.SetActive(true);
    }
}
