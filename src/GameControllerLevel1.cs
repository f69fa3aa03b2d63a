/*
 * Enables one hidden object per call for the first level. The first key still held in the
 * inherited hiddenObjectsDictionary is matched to a fixed index in hiddenObjectsInThisGame, that
 * entry's Collider2D is switched on so the object can receive 2D physics hits, and the key is then
 * removed. Both collections come from GameControllerBaseClass, so they must be filled before the
 * first call. Repeated calls work through the keys in enumeration order, and once the dictionary
 * is empty a call does nothing.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Adds only this level's name-to-index table. The fields it reads, and whatever calls
/// EnableCollider, are defined in GameControllerBaseClass.
/// </summary>
public class GameControllerLevel1 : GameControllerBaseClass
{
    /// <summary>
    /// Overrides the base hook. Each call enables at most one collider and removes one key while
    /// any remain, even when that key matches no case.
    /// </summary>
    public override void EnableCollider()
    {
        // Guards the empty case: LINQ First() throws on an empty sequence, so without this check a
        // call made after every key is used would fail instead of doing nothing.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // First() picks the key by the collection's enumeration order, not by the order of the
            // cases below. String matching is exact and case-sensitive, so a key such as "bell"
            // falls through every case and enables nothing.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // Each case hard-codes an index, so the objects in hiddenObjectsInThisGame must be
                // ordered to match this table: "Bell" at 0, "Binoculars" at 1, and so on.
                case "Bell":
                    // GetComponent fetches the Collider2D on that entry's GameObject, so each
                    // object referenced by this table must carry one for the assignment to
                    // succeed.
                    hiddenObjectsInThisGame[0].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Binoculars":
                    hiddenObjectsInThisGame[1].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lantern":
                    hiddenObjectsInThisGame[2].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ladybug":
                    hiddenObjectsInThisGame[3].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Barrel":
                    hiddenObjectsInThisGame[4].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chest":
                    hiddenObjectsInThisGame[5].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Skull":
                    hiddenObjectsInThisGame[6].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ring":
                    hiddenObjectsInThisGame[7].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tent":
                    hiddenObjectsInThisGame[8].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hat":
                    hiddenObjectsInThisGame[9].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rope":
                    hiddenObjectsInThisGame[10].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Reel":
                    hiddenObjectsInThisGame[11].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bucket":
                    hiddenObjectsInThisGame[12].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                // Names with spaces or apostrophes, such as "Ship's wheel", must match character
                // for character, including the apostrophe and capital letter.
                case "Ship's wheel":
                    hiddenObjectsInThisGame[13].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Satellite dish":
                    hiddenObjectsInThisGame[14].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fan":
                    hiddenObjectsInThisGame[15].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sacks":
                    hiddenObjectsInThisGame[16].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Teddy bear":
                    hiddenObjectsInThisGame[17].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Military decoration":
                    hiddenObjectsInThisGame[18].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Camera":
                    hiddenObjectsInThisGame[19].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pocket watch":
                    hiddenObjectsInThisGame[20].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Saw":
                    hiddenObjectsInThisGame[21].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tea kettle":
                    hiddenObjectsInThisGame[22].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Globe":
                    hiddenObjectsInThisGame[23].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Perfume":
                    hiddenObjectsInThisGame[24].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Reflector":
                    hiddenObjectsInThisGame[25].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gas tank":
                    hiddenObjectsInThisGame[26].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Basket":
                    hiddenObjectsInThisGame[27].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flag":
                    hiddenObjectsInThisGame[28].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                // For example, if enumeration yields "Life buoy" then "Seashell", one call enables
                // index 29 and leaves "Seashell" first, and the next call enables index 30.
                case "Life buoy":
                    hiddenObjectsInThisGame[29].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Seashell":
                    hiddenObjectsInThisGame[30].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Butterfly":
                    hiddenObjectsInThisGame[31].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Magnifying glass":
                    hiddenObjectsInThisGame[32].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bananas":
                    hiddenObjectsInThisGame[33].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Backpack":
                    hiddenObjectsInThisGame[34].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Anchor":
                    hiddenObjectsInThisGame[35].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ladder":
                    hiddenObjectsInThisGame[36].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                // "Exit" gets no special handling here; it only enables the collider at index 37,
                // like any other name.
                case "Exit":
                    hiddenObjectsInThisGame[37].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pallet":
                    hiddenObjectsInThisGame[38].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Trophy":
                    hiddenObjectsInThisGame[39].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Starfish":
                    hiddenObjectsInThisGame[40].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Aviator goggles":
                    hiddenObjectsInThisGame[41].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flower":
                    hiddenObjectsInThisGame[42].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
                // The highest index is 43, so hiddenObjectsInThisGame needs at least 44 entries
                // for this case to resolve.
                case "Golden snake":
                    hiddenObjectsInThisGame[43].gameObject.GetComponent<Collider2D>().enabled = true;
                    break;
            }
            // Runs after the switch so the key is still present for the lookup. First() is read
            // again and yields the key just handled, because nothing in this method changes the
            // collection between the two reads. Removing it lets the next call move on to the
            // following key.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
