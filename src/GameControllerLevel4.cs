/*
 * Reveals the hidden objects of this level one per call. Each EnableCollider call reads the first
 * name left in the inherited hiddenObjectsDictionary and maps it through a fixed switch to a slot
 * in hiddenObjectsInThisGame. It then switches on that object's Collider2D and deletes the name
 * from the dictionary. Repeated calls drain the dictionary entry by entry until an empty
 * dictionary turns the call into a no-op. The static itemNumbers table pairs the same 45 names
 * with numbers that follow the switch's slot order.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;


public class GameControllerLevel4 : GameControllerBaseClass
{
    /// <summary>
    /// Maps each of the 45 item names to a number equal to its switch slot plus 8. For example,
    /// "Sword" is 8 for slot 0, "Perfume" is 37 for slot 29, and "Magnifying glass" is 52 for slot
    /// 44. The table is static, so one copy serves every instance.
    /// </summary>
    static Dictionary<string, int> itemNumbers = new Dictionary<string, int>()
    {
        {"Sword", 8},
        { "Ball of yarn", 9 },
        { "Clay jar", 10 },
        { "Chest", 11 },
        { "Chimpanzee god", 12 },
        { "Djembe", 13 },
        { "Shield", 14 },
        { "Map", 15 },
        { "Laundry basket", 16 },
        { "Scissors", 17 },
        { "Saw", 18 },
        { "Poncho", 19 },
        { "Birdcage", 20 },
        { "Padlock", 21 },
        { "Lantern", 22 },
        { "Diary", 23 },
        { "Ancient statue", 24 },
        { "Fireplace shovel", 25 },
        { "Bow", 26 },
        { "Hourglass", 27 },
        { "Skulls", 28 },
        { "Pyramid", 29 },
        { "Boots", 30 },
        { "Goblet", 31 },
        { "Tea kettle", 32 },
        { "Binoculars", 33 },
        { "Coconuts", 34 },
        { "Spyglass", 35 },
        { "Sombrero", 36 },
        { "Perfume", 37  },
        { "Red stone", 38 },
        { "Comb", 39 },
        { "Butterfly", 40 },
        { "Mask", 41 },
        { "Candlestick", 42 },
        { "Cockroach", 43 },
        { "Arrow", 44 },
        { "Pineapple", 45 },
        { "Bananas", 46 },
        { "Gun", 47 },
        { "Jewelry bag", 48  },
        { "Toucan", 49 },
        { "Mushrooms", 50 },
        { "Compass", 51 },
        { "Magnifying glass", 52 }

    };
    /// <summary>
    /// Turns on the collider for the next name waiting in hiddenObjectsDictionary and removes that
    /// name. Each call handles exactly one entry at most.
    /// </summary>
    public override void EnableCollider()
    {
        // Skips all work when no names remain; without this guard First() would throw on the empty
        // dictionary.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Takes the first key the dictionary yields but leaves the entry in place until after
            // the collider is enabled.
            string key = hiddenObjectsDictionary.First().Key;

            // String labels must match the key exactly, including letter case and spacing. A name
            // that fits no label falls through without enabling anything, yet it is still consumed
            // by the removal that follows.
            switch (key)
            {
                // Slots are hard-coded from 0 to 44, so hiddenObjectsInThisGame needs at least 45
                // objects in exactly this order. Every object reached here needs a Collider2D, or
                // setting enabled throws.
                case "Sword":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ball of yarn":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                // Spelled "Clay jar" with a lowercase j; a dictionary key written any other way
                // will not reach slot 2.
                case "Clay jar":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chest":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chimpanzee god":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Djembe":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shield":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Map":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Laundry basket":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Scissors":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Saw":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Poncho":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Birdcage":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Padlock":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lantern":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Diary":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ancient statue":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fireplace shovel":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bow":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hourglass":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Skulls":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pyramid":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Boots":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Goblet":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tea kettle":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Binoculars":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                // The plural "Coconuts" is required here; the singular form would match no label.
                case "Coconuts":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spyglass":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sombrero":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Perfume":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Red stone":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Comb":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Butterfly":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mask":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Candlestick":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cockroach":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Arrow":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pineapple":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bananas":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gun":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Jewelry bag":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toucan":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mushrooms":
                    hiddenObjectsInThisGame[42].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Compass":
                    hiddenObjectsInThisGame[43].GetComponent<Collider2D>().enabled = true;
                    break;
                // "Magnifying glass" is the final case and uses slot 44, the highest index this
                // switch touches.
                case "Magnifying glass":
                    hiddenObjectsInThisGame[44].GetComponent<Collider2D>().enabled = true;
                    break;
            }
            // Deletes the entry handled above. The dictionary is unchanged since the first First()
            // call, so this removes that same key and exposes the next one for the following call.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
