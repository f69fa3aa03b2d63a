/*
 * Enables one hidden object's Collider2D per call for the second level. The first key in the
 * inherited hiddenObjectsDictionary is matched to a hard-coded index in hiddenObjectsInThisGame,
 * that object's collider is switched on, and the key is removed so the next call handles the
 * following one. The table has 43 names at indices 0 to 42, and the base-class collections must be
 * filled first. With no keys left, a call does nothing.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Holds only this level's mapping from object name to index. The state it changes lives in
/// GameControllerBaseClass.
/// </summary>
public class GameControllerLevel2 : GameControllerBaseClass
{
    /// <summary>
    /// Each call consumes one key while any remain. The object behind that key becomes clickable
    /// only if its name is listed below.
    /// </summary>
    public override void EnableCollider()
    {
        // Returns without work on an empty dictionary; otherwise the First() calls below would
        // throw.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // The key chosen follows enumeration order, and matching against the case labels is
            // exact, so spelling, spacing and capitals must agree with the keys.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // "Crown" sits at index 0 here but at 6 in GameControllerLevel10. Each level's
                // object collection must follow its own table.
                case "Crown":
                    // GetComponent finds the Collider2D on the object at this index, so every
                    // object this table references needs one attached.
                    hiddenObjectsInThisGame[0].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ivory":
                    hiddenObjectsInThisGame[1].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pumpkin":
                    hiddenObjectsInThisGame[2].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cross":
                    hiddenObjectsInThisGame[3].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hand mirror":
                    hiddenObjectsInThisGame[4].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wooden elephant":
                    hiddenObjectsInThisGame[5].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Boots":
                    hiddenObjectsInThisGame[6].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Candlestick":
                    hiddenObjectsInThisGame[7].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                // Matched as two words with a space: a key "Bookshelf" would reach no case and
                // would be removed without enabling anything.
                case "Book shelf":
                    hiddenObjectsInThisGame[8].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Junction box":
                    hiddenObjectsInThisGame[9].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Key":
                    hiddenObjectsInThisGame[10].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rings":
                    hiddenObjectsInThisGame[11].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clock":
                    hiddenObjectsInThisGame[12].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Desk globe":
                    hiddenObjectsInThisGame[13].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Metal bottle":
                    hiddenObjectsInThisGame[14].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fan":
                    hiddenObjectsInThisGame[15].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mousetrap":
                    hiddenObjectsInThisGame[16].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hook":
                    hiddenObjectsInThisGame[17].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Birdcage":
                    hiddenObjectsInThisGame[18].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Feather":
                    hiddenObjectsInThisGame[19].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bell":
                    hiddenObjectsInThisGame[20].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Skull":
                    hiddenObjectsInThisGame[21].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spyglass":
                    hiddenObjectsInThisGame[22].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Djembe":
                    hiddenObjectsInThisGame[23].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lantern":
                    hiddenObjectsInThisGame[24].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                // The case label is "Scorpio", so only a key spelled exactly that way enables
                // index 25.
                case "Scorpio":
                    hiddenObjectsInThisGame[25].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mask":
                    hiddenObjectsInThisGame[26].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chandelier":
                    hiddenObjectsInThisGame[27].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Medieval banner":
                    hiddenObjectsInThisGame[28].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shotgun":
                    hiddenObjectsInThisGame[29].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ball":
                    hiddenObjectsInThisGame[30].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hat":
                    hiddenObjectsInThisGame[31].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dragon fruit":
                    hiddenObjectsInThisGame[32].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tobacco pipe":
                    hiddenObjectsInThisGame[33].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                // "Binoculars" maps to 34 here, to 1 in GameControllerLevel1 and to 15 in
                // GameControllerLevel10. Reordering this level's objects means updating these
                // indices to match.
                case "Binoculars":
                    hiddenObjectsInThisGame[34].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bag":
                    hiddenObjectsInThisGame[35].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Statue":
                    hiddenObjectsInThisGame[36].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chest":
                    hiddenObjectsInThisGame[37].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Candles":
                    hiddenObjectsInThisGame[38].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bananas":
                    hiddenObjectsInThisGame[39].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coconut":
                    hiddenObjectsInThisGame[40].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dream catcher":
                    hiddenObjectsInThisGame[41].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Red flower":
                    // The highest index is 42, so hiddenObjectsInThisGame needs at least 43
                    // entries for this case to resolve.
                    hiddenObjectsInThisGame[42].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
            }
            // Runs after the switch, re-reading the same first key and removing it. For example,
            // with "Crown" first, this call enables index 0 and removes "Crown", so the next call
            // starts from the key that follows.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
