/*
 * Makes the level's hidden objects clickable one at a time. Each EnableCollider call takes the
 * first entry of the inherited hiddenObjectsDictionary and looks its name up in a fixed
 * name-to-slot switch. It then turns on the Collider2D of the GameObject in that slot of
 * hiddenObjectsInThisGame and drops the entry. The dictionary works as a queue that shrinks by one
 * per call, and once it is empty a call does nothing. The switch labels and the order of objects
 * in hiddenObjectsInThisGame must stay in step whenever an item is added, renamed or moved.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

public class GameControllerLevel3 : GameControllerBaseClass
{

    /// <summary>
    /// Gives each of the 44 item names a number. Every value is that name's slot in the
    /// EnableCollider switch plus 8: "Doll" is 8 for slot 0, "Jar" is 28 for slot 20, and
    /// "Dragonfly" is 51 for slot 43. Because the table is static, all instances of this class
    /// share one copy.
    /// </summary>
    static Dictionary<string, int> itemNumbers = new Dictionary<string, int>()
    {
        { "Doll", 8 },
        { "Axe", 9 },
        { "Pearl necklace", 10 },
        { "Camera", 11 },
        { "Wooden spoon", 12 },
        { "Loafer", 13 },
        { "Toothpaste", 14 },
        { "Baseball glove", 15 },
        { "Coconut", 16 },
        { "Golf club", 17 },
        { "Toy car", 18 },
        { "Saber", 19 },
        { "Heart diamond", 20 },
        { "Rasp", 21 },
        { "Radio", 22 },
        { "Seashell", 23 },
        { "Clay Jar", 24 },
        { "Hat", 25 },
        { "Onion", 26 },
        { "Magnifying glass", 27 },
        { "Jar", 28 },
        { "Dice", 29 },
        { "Owl", 30 },
        { "Hook", 31 },
        { "Horseshoe", 32 },
        { "Skateboard", 33 },
        { "Backpack", 34 },
        { "Melon", 35 },
        { "Key", 36 },
        { "Newspaper", 37 },
        { "Record", 38 },
        { "Rugby ball", 39 },
        { "Monkey", 40 },
        { "Flashlight", 41 },
        { "Aviator goggles", 42 },
        { "Tape measure", 43 },
        { "Trophy", 44 },
        { "Plush toy", 45 },
        { "Beer", 46 },
        { "Perfume", 47 },
        { "Books", 48 },
        { "Teapot", 49 },
        { "Pocket watch", 50 },
        { "Dragonfly", 51 }
    };

    /// <summary>
    /// Enables the collider of the next queued hidden object and takes it off the queue. Calling it
    /// repeatedly reveals the objects one per call, in the order the dictionary enumerates its
    /// keys.
    /// </summary>
    public override void EnableCollider()
    {
        // First() throws on an empty sequence, so this guard is what makes a call with nothing
        // left return quietly without changing anything.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Only reads the name here; the entry stays in the dictionary until the removal after
            // the switch.
            string key = hiddenObjectsDictionary.First().Key;
            // A switch on a string compares exactly and case-sensitively, so a key must match a
            // label character for character. A key with no matching label enables no collider but
            // is still removed below.
            switch (key)
            {
                // Each case ties one name to one fixed slot, from 0 here up to 43.
                // hiddenObjectsInThisGame must therefore hold at least 44 objects in this order,
                // and each must carry a Collider2D; otherwise the index or the enabled assignment
                // fails with an exception.
                case "Doll":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Axe":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pearl necklace":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Camera":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wooden spoon":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Loafer":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toothpaste":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Baseball glove":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coconut":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Golf club":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toy car":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Saber":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Heart diamond":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rasp":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Radio":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Seashell":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                // "Clay Jar" has a capital J and is a separate key from "Jar" in slot 20. Because
                // the match is exact, the dictionary must use this spelling for slot 16 to be
                // reached.
                case "Clay Jar":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hat":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Onion":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Magnifying glass":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Jar":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dice":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Owl":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hook":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Horseshoe":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Skateboard":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Backpack":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Melon":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Key":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Newspaper":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Record":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rugby ball":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Monkey":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flashlight":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Aviator goggles":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tape measure":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Trophy":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Plush toy":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Beer":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Perfume":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Books":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Teapot":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pocket watch":
                    hiddenObjectsInThisGame[42].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dragonfly":
                    hiddenObjectsInThisGame[43].GetComponent<Collider2D>().enabled = true;
                    // Dragonfly takes the last slot, 43, which agrees with its itemNumbers value
                    // of 51 minus 8.
                    break;
            }
            // Removes the entry just handled. Nothing changes the dictionary between the two
            // First() calls, so this is the same key that was read above, and the next call moves
            // on to the following entry.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
