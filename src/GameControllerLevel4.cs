using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;


/// <summary>
/// Controller for another hidden-object level. It follows the same rule: each EnableCollider call
/// switches on one item's click area and takes that item off the front of the queue.
/// </summary>
public class GameControllerLevel4 : GameControllerBaseClass
{
    /// <summary>
    /// Item name to number table. The value minus 8 is the hiddenObjectsInThisGame index used in
    /// the switch. For example, "Sword" 8 gives index 0 and "Magnifying glass" 52 gives index 44.
    /// Names here must match the queue keys exactly, including case, such as "Clay jar".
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
    /// Makes the next queued item clickable and then removes it from hiddenObjectsDictionary.
    /// Removal happens after the enable, so the front key is read once for the switch and once for
    /// the removal, and both reads return the same entry.
    /// </summary>
    public override void EnableCollider()
    {
        // An empty queue leaves every collider and the dictionary untouched.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Only the first entry is considered. All other queued items keep their colliders off
            // until their turn comes.
            string key = hiddenObjectsDictionary.First().Key;

            // There are 45 cases, so hiddenObjectsInThisGame needs at least 45 entries for the
            // last one. Each case enables only its own collider and never disables the others, so
            // colliders enabled earlier stay on.
            switch (key)
            {
                // Index 0 must hold the object with a Collider2D. GetComponent finding no collider
                // would make the following enabled assignment throw, and then the removal below
                // would not run.
                case "Sword":
                    Collider2D swordCollider = hiddenObjectsInThisGame[0].GetComponent<Collider2D>();
                    swordCollider.enabled = true;
                    break;
                case "Ball of yarn":
                    Collider2D yarnCollider = hiddenObjectsInThisGame[1].GetComponent<Collider2D>();
                    yarnCollider.enabled = true;
                    break;
                case "Clay jar":
                    Collider2D clayJarCollider = hiddenObjectsInThisGame[2].GetComponent<Collider2D>();
                    clayJarCollider.enabled = true;
                    break;
                case "Chest":
                    Collider2D chestCollider = hiddenObjectsInThisGame[3].GetComponent<Collider2D>();
                    chestCollider.enabled = true;
                    break;
                case "Chimpanzee god":
                    Collider2D chimpanzeeGodCollider = hiddenObjectsInThisGame[4].GetComponent<Collider2D>();
                    chimpanzeeGodCollider.enabled = true;
                    break;
                case "Djembe":
                    Collider2D djembeCollider = hiddenObjectsInThisGame[5].GetComponent<Collider2D>();
                    djembeCollider.enabled = true;
                    break;
                case "Shield":
                    Collider2D shieldCollider = hiddenObjectsInThisGame[6].GetComponent<Collider2D>();
                    shieldCollider.enabled = true;
                    break;
                case "Map":
                    Collider2D mapCollider = hiddenObjectsInThisGame[7].GetComponent<Collider2D>();
                    mapCollider.enabled = true;
                    break;
                case "Laundry basket":
                    Collider2D laundryBasketCollider = hiddenObjectsInThisGame[8].GetComponent<Collider2D>();
                    laundryBasketCollider.enabled = true;
                    break;
                case "Scissors":
                    Collider2D scissorsCollider = hiddenObjectsInThisGame[9].GetComponent<Collider2D>();
                    scissorsCollider.enabled = true;
                    break;
                case "Saw":
                    Collider2D sawCollider = hiddenObjectsInThisGame[10].GetComponent<Collider2D>();
                    sawCollider.enabled = true;
                    break;
                case "Poncho":
                    Collider2D ponchoCollider = hiddenObjectsInThisGame[11].GetComponent<Collider2D>();
                    ponchoCollider.enabled = true;
                    break;
                case "Birdcage":
                    Collider2D birdcageCollider = hiddenObjectsInThisGame[12].GetComponent<Collider2D>();
                    birdcageCollider.enabled = true;
                    break;
                case "Padlock":
                    Collider2D padlockCollider = hiddenObjectsInThisGame[13].GetComponent<Collider2D>();
                    padlockCollider.enabled = true;
                    break;
                case "Lantern":
                    Collider2D lanternCollider = hiddenObjectsInThisGame[14].GetComponent<Collider2D>();
                    lanternCollider.enabled = true;
                    break;
                case "Diary":
                    Collider2D diaryCollider = hiddenObjectsInThisGame[15].GetComponent<Collider2D>();
                    diaryCollider.enabled = true;
                    break;
                case "Ancient statue":
                    Collider2D ancientStatueCollider = hiddenObjectsInThisGame[16].GetComponent<Collider2D>();
                    ancientStatueCollider.enabled = true;
                    break;
                case "Fireplace shovel":
                    Collider2D fireplaceShovelCollider = hiddenObjectsInThisGame[17].GetComponent<Collider2D>();
                    fireplaceShovelCollider.enabled = true;
                    break;
                case "Bow":
                    Collider2D bowCollider = hiddenObjectsInThisGame[18].GetComponent<Collider2D>();
                    bowCollider.enabled = true;
                    break;
                case "Hourglass":
                    Collider2D hourglassCollider = hiddenObjectsInThisGame[19].GetComponent<Collider2D>();
                    hourglassCollider.enabled = true;
                    break;
                case "Skulls":
                    Collider2D skullsCollider = hiddenObjectsInThisGame[20].GetComponent<Collider2D>();
                    skullsCollider.enabled = true;
                    break;
                case "Pyramid":
                    Collider2D pyramidCollider = hiddenObjectsInThisGame[21].GetComponent<Collider2D>();
                    pyramidCollider.enabled = true;
                    break;
                case "Boots":
                    Collider2D bootsCollider = hiddenObjectsInThisGame[22].GetComponent<Collider2D>();
                    bootsCollider.enabled = true;
                    break;
                case "Goblet":
                    Collider2D gobletCollider = hiddenObjectsInThisGame[23].GetComponent<Collider2D>();
                    gobletCollider.enabled = true;
                    break;
                case "Tea kettle":
                    Collider2D teaKettleCollider = hiddenObjectsInThisGame[24].GetComponent<Collider2D>();
                    teaKettleCollider.enabled = true;
                    break;
                case "Binoculars":
                    Collider2D binocularsCollider = hiddenObjectsInThisGame[25].GetComponent<Collider2D>();
                    binocularsCollider.enabled = true;
                    break;
                case "Coconuts":
                    Collider2D coconutsCollider = hiddenObjectsInThisGame[26].GetComponent<Collider2D>();
                    coconutsCollider.enabled = true;
                    break;
                case "Spyglass":
                    Collider2D spyglassCollider = hiddenObjectsInThisGame[27].GetComponent<Collider2D>();
                    spyglassCollider.enabled = true;
                    break;
                case "Sombrero":
                    Collider2D sombreroCollider = hiddenObjectsInThisGame[28].GetComponent<Collider2D>();
                    sombreroCollider.enabled = true;
                    break;
                // This level also has a "Perfume" item, at index 29. The value is local to this
                // class and separate from any other level's table.
                case "Perfume":
                    Collider2D perfumeCollider = hiddenObjectsInThisGame[29].GetComponent<Collider2D>();
                    perfumeCollider.enabled = true;
                    break;
                case "Red stone":
                    Collider2D redStoneCollider = hiddenObjectsInThisGame[30].GetComponent<Collider2D>();
                    redStoneCollider.enabled = true;
                    break;
                case "Comb":
                    Collider2D combCollider = hiddenObjectsInThisGame[31].GetComponent<Collider2D>();
                    combCollider.enabled = true;
                    break;
                case "Butterfly":
                    Collider2D buttefryColider = hiddenObjectsInThisGame[32].GetComponent<Collider2D>();
                    buttefryColider.enabled = true;
                    break;
                case "Mask":
                    Collider2D maskColider = hiddenObjectsInThisGame[33].GetComponent<Collider2D>();
                    maskColider.enabled = true;
                    break;
                // The local variable name here does not matter. What matters is that index 34
                // holds the candlestick object.
                case "Candlestick":
                    Collider2D ballloonColider = hiddenObjectsInThisGame[34].GetComponent<Collider2D>();
                    ballloonColider.enabled = true;
                    break;
                case "Cockroach":
                    Collider2D cockroachColider = hiddenObjectsInThisGame[35].GetComponent<Collider2D>();
                    cockroachColider.enabled = true;
                    break;
                case "Arrow":
                    Collider2D arrowColider = hiddenObjectsInThisGame[36].GetComponent<Collider2D>();
                    arrowColider.enabled = true;
                    break;
                case "Pineapple":
                    Collider2D pineappleColider = hiddenObjectsInThisGame[37].GetComponent<Collider2D>();
                    pineappleColider.enabled = true;
                    break;
                case "Bananas":
                    Collider2D bananasColider = hiddenObjectsInThisGame[38].GetComponent<Collider2D>();
                    bananasColider.enabled = true;
                    break;
                case "Gun":
                    Collider2D gunColider = hiddenObjectsInThisGame[39].GetComponent<Collider2D>();
                    gunColider.enabled = true;
                    break;
                case "Jewelry bag":
                    Collider2D jeweBagColider = hiddenObjectsInThisGame[40].GetComponent<Collider2D>();
                    jeweBagColider.enabled = true;
                    break;
                case "Toucan":
                    Collider2D toucanColider = hiddenObjectsInThisGame[41].GetComponent<Collider2D>();
                    toucanColider.enabled = true;
                    break;
                case "Mushrooms":
                    Collider2D mushroomColider = hiddenObjectsInThisGame[42].GetComponent<Collider2D>();
                    mushroomColider.enabled = true;
                    break;
                case "Compass":
                    Collider2D compassColider = hiddenObjectsInThisGame[43].GetComponent<Collider2D>();
                    compassColider.enabled = true;
                    break;
                // Last case, index 44. Adding an item means adding a table entry with value 52 + 1
                // and a case with index 45, and making sure the scene array has that object.
                case "Magnifying glass":
                    Collider2D magnifyingGlassColider = hiddenObjectsInThisGame[44].GetComponent<Collider2D>();
                    magnifyingGlassColider.enabled = true;
                    break;
            }
            // The key is removed whether or not a case matched, so a misspelled queue key is
            // consumed without enabling anything.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
