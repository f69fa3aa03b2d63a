using UnityEngine;

/// <summary>
/// The menus of the main-menu scene, and the ways to open them.
/// </summary>
public class GameControllerMenu : MonoBehaviour
{
    /// <summary>
    /// The scene's menus, set in the scene.
    /// </summary>
    [System.Serializable]
    public class Menus
    {
        public GameObject characterMenu;
        public GameObject settingsSubMenu;
        public GameObject rateUsMenu;
    }

    public Menus menus;
    public MenuManager menuManagerScript;

    /// <summary>
    /// Opens the rate-us menu over the current one.
    /// </summary>
    public void ShowRateUsMenu()
    {
        menuManagerScript.ShowMenuWithoutClosePreviousMenu(menus.rateUsMenu);
    }
}
