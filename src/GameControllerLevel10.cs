/*
 * Enables the collider of one hidden object per call for the tenth level. The first key left in
 * the inherited hiddenObjectsDictionary selects a fixed index into hiddenObjectsInThisGame, that
 * entry's Collider2D is turned on, and the key is removed. The table covers 43 names at indices 0
 * through 42, and both collections must be populated before the first call. Once the dictionary is
 * empty, further calls return without effect.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Differs from the other level controllers only in its name-to-index table. The same name can map
/// to a different index in another level: "Lantern" is 40 here but 2 in GameControllerLevel1.
/// </summary>
public class GameControllerLevel10 : GameControllerBaseClass
{
    /// <summary>
    /// Each call removes one key while any remain and enables the matching collider when the name
    /// appears below. A key that matches no case is still removed, with nothing enabled.
    /// </summary>
    public override void EnableCollider()
    {
        // Skips the whole body when no keys are left, since First() on an empty sequence throws
        // rather than returning a default.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // The key chosen is whichever one enumeration yields first, so objects are unlocked in
            // the dictionary's enumeration order rather than in the order of these cases.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // Index 0 means "Violet flowers" must be the first object in
                // hiddenObjectsInThisGame. Every later case likewise fixes the position its object
                // must hold.
                case "Violet flowers":
                    // The GameObject at this index must carry a Collider2D, since GetComponent
                    // looks it up there before enabling it.
                    hiddenObjectsInThisGame[0].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Body brush":
                    hiddenObjectsInThisGame[1].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Arrows":
                    hiddenObjectsInThisGame[2].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shotgun":
                    hiddenObjectsInThisGame[3].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "King sculpture":
                    hiddenObjectsInThisGame[4].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Magnifying glass":
                    hiddenObjectsInThisGame[5].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Crown":
                    hiddenObjectsInThisGame[6].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chest":
                    hiddenObjectsInThisGame[7].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ladder":
                    hiddenObjectsInThisGame[8].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wooden boxes":
                    hiddenObjectsInThisGame[9].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dream catcher":
                    hiddenObjectsInThisGame[10].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Axe":
                    hiddenObjectsInThisGame[11].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Golden sculpture":
                    hiddenObjectsInThisGame[12].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Potions":
                    hiddenObjectsInThisGame[13].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shovel":
                    hiddenObjectsInThisGame[14].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Binoculars":
                    hiddenObjectsInThisGame[15].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Necklace":
                    hiddenObjectsInThisGame[16].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ladybug":
                    hiddenObjectsInThisGame[17].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ribbon":
                    hiddenObjectsInThisGame[18].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Glasses":
                    hiddenObjectsInThisGame[19].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bag":
                    hiddenObjectsInThisGame[20].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hammer":
                    hiddenObjectsInThisGame[21].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pitcher":
                    hiddenObjectsInThisGame[22].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                // The comparison is case-sensitive and this name has a capital J. A key "Clay jar"
                // would match no case and be removed with no collider enabled.
                case "Clay Jar":
                    hiddenObjectsInThisGame[23].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sack":
                    hiddenObjectsInThisGame[24].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Nest":
                    hiddenObjectsInThisGame[25].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pear":
                    hiddenObjectsInThisGame[26].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Barrels":
                    hiddenObjectsInThisGame[27].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ball":
                    hiddenObjectsInThisGame[28].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Butterfly":
                    hiddenObjectsInThisGame[29].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flute":
                    hiddenObjectsInThisGame[30].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hat":
                    hiddenObjectsInThisGame[31].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Megaphone":
                    hiddenObjectsInThisGame[32].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mask":
                    hiddenObjectsInThisGame[33].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                // For example, if "Mousetrap" is the first key, index 34's collider is enabled and
                // "Mousetrap" is removed; the next call then handles whatever key enumeration
                // yields next.
                case "Mousetrap":
                    hiddenObjectsInThisGame[34].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Djembe":
                    hiddenObjectsInThisGame[35].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flag":
                    hiddenObjectsInThisGame[36].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Commode":
                    hiddenObjectsInThisGame[37].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Book":
                    hiddenObjectsInThisGame[38].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Grapes":
                    hiddenObjectsInThisGame[39].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lantern":
                    hiddenObjectsInThisGame[40].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spyglass":
                    hiddenObjectsInThisGame[41].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coins":
                    // The highest index is 42, so hiddenObjectsInThisGame must hold at least 43
                    // entries for this case to resolve.
                    hiddenObjectsInThisGame[42].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
            }
            // Removes the key handled above. First() is read a second time and returns the same
            // key, because nothing in this method changes the dictionary between the switch and
            // this line. Placing the removal after the switch keeps the key available for the
            // lookup.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
