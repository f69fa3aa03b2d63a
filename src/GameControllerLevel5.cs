/*
 * Drives hidden-object reveals for this level and may also start an asset check while the object
 * wakes. Awake runs the base setup, then starts the AssetsController's CheckAsset coroutine only
 * when a GeneralSettings lookup for the current world-2 level equals 1 and a tagged controller
 * exists. After that, each EnableCollider call pops the first name from the inherited
 * hiddenObjectsDictionary and maps it through a fixed switch to one of 46 slots in
 * hiddenObjectsInThisGame. It then enables that object's Collider2D. The static itemNumbers table
 * lists the same names with numbers in the switch's slot order.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;


public class GameControllerLevel5 : GameControllerBaseClass
{

    /// <summary>
    /// Numbers the 46 item names so that each value is the name's switch slot plus 8. "Compass" is
    /// 8 for slot 0, "Clay jar" is 33 for slot 25, and "Chameleon" is 53 for slot 45. Being static,
    /// it is shared by all instances.
    /// </summary>
    static Dictionary<string, int> itemNumbers = new Dictionary<string, int>()
    {
        { "Compass", 8 },
        { "Starfish", 9 },
        { "Hand mirror", 10 },
        { "Sack of gold", 11 },
        { "Crown", 12 },
        { "Shield", 13 },
        { "Hat", 14 },
        { "Horn", 15 },
        { "Papaya", 16 },
        { "Doll", 17 },
        { "Wrench", 18 },
        { "Teddy bear", 19 },
        { "Bell", 20 },
        { "Swiss army knife", 21 },
        { "Seashell", 22 },
        { "Key", 23 },
        { "Hairbrush", 24 },
        { "Diamond ring", 25 },
        { "Perfume", 26 },
        { "Cane", 27 },
        { "Butterfly", 28 },
        { "Hammer", 29 },
        { "Scroll", 30 },
        { "Shuttlecock", 31 },
        { "Fetter", 32 },
        { "Clay jar", 33 },
        { "Apple", 34 },
        { "Grapes", 35 },
        { "Camera", 36 },
        { "Earrings", 37 },
        { "Spear", 38 },
        { "Blueberries", 39 },
        { "Megaphone", 40 },
        { "Gloves", 41 },
        { "Lipstick", 42 },
        { "Wheel", 43 },
        { "Racket", 44 },
        { "Mushroom", 45 },
        { "Bottle", 46 },
        { "Sunglasses", 47 },
        { "Roses", 48 },
        { "Padlock", 49 },
        { "Animal skull", 50 },
        { "Tribal mask", 51 },
        { "Lion", 52 },
        { "Chameleon", 53 }
    };

    /// <summary>
    /// Extends the base Awake with a one-off asset check for certain game numbers in the current
    /// world-2 level.
    /// </summary>
    protected override void Awake()
    {
        // Calling base.Awake() first keeps the base class's own Awake work from being skipped by
        // this override, and it runs before the asset check.
        base.Awake();
        // The check starts only when the entry of world2GameNumberInLevel at world2CurrentLevel
        // equals 1. For any other value, Awake does nothing beyond the base call.
        if (GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1)
        {
            // The null check lets the scene run when no object carries the AssetsController tag.
            // When one exists, its CheckAsset coroutine is started through this component's
            // StartCoroutine with false, SCENE and 6. That coroutine is tied to this MonoBehaviour
            // and stops if this object is destroyed or its GameObject is deactivated.
            if (GameObject.FindGameObjectWithTag("AssetsController") != null)
                StartCoroutine(GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>().CheckAsset(false, Enums.TypeOfFilesForDownload.SCENE, 6));
        }
    }
    /// <summary>
    /// Enables the collider of the next queued hidden object and removes its name. Repeated calls
    /// reveal the objects one at a time in the dictionary's enumeration order.
    /// </summary>
    public override void EnableCollider()
    {
        // Returns without effect once the dictionary is empty. This guard keeps First() from
        // throwing on an empty dictionary.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Only reads the first key; the entry is removed after the collider has been enabled.
            string key = hiddenObjectsDictionary.First().Key;
            // Matching is exact and case-sensitive. A key that fits no label leaves every collider
            // unchanged but is still removed afterwards, so it is dropped silently.
            switch (key)
            {
                // Slots run from 0 here to 45 for Chameleon. hiddenObjectsInThisGame must hold at
                // least 46 objects in this order, each carrying a Collider2D, or the lookup or the
                // enabled assignment throws.
                case "Compass":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Starfish":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hand mirror":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sack of gold":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Crown":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shield":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hat":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Horn":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Papaya":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Doll":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wrench":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Teddy bear":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bell":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Swiss army knife":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Seashell":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Key":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hairbrush":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Diamond ring":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Perfume":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cane":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Butterfly":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hammer":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Scroll":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shuttlecock":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fetter":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clay jar":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Apple":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Grapes":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Camera":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Earrings":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spear":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Blueberries":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Megaphone":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gloves":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lipstick":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wheel":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Racket":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                // Singular "Mushroom" is the label here; a plural key would not reach slot 37.
                case "Mushroom":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bottle":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sunglasses":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Roses":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Padlock":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Animal skull":
                    hiddenObjectsInThisGame[42].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tribal mask":
                    hiddenObjectsInThisGame[43].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lion":
                    hiddenObjectsInThisGame[44].GetComponent<Collider2D>().enabled = true;
                    break;
                // Chameleon is the last case and uses slot 45, matching its itemNumbers value of
                // 53 minus 8.
                case "Chameleon":
                    hiddenObjectsInThisGame[45].GetComponent<Collider2D>().enabled = true;
                    break;
            }
            // Drops the entry that was just handled. No change to the dictionary happens between
            // the two First() calls, so the same key is removed and the next call sees the
            // following name.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
