/*
 * Runs a hidden-object scene whose forty-five objects are enabled one by one. Awake runs the
 * shared base setup, then, when the current world 2 level's game number is 1 and an object tagged
 * AssetsController exists, starts that controller's CheckAsset coroutine with false, the SCENE
 * file type and 7. EnableCollider reads the first key of the inherited hiddenObjectsDictionary,
 * switches on that name to turn on the Collider2D of one element of hiddenObjectsInThisGame, and
 * then removes the key. The dictionary's names and the array's positions are tied only by the case
 * order below, so the two must be kept in step.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Declares no fields of its own. Every collection it reads or changes comes from
/// GameControllerBaseClass, and it overrides only Awake and EnableCollider.
/// </summary>
public class GameControllerLevel6 : GameControllerBaseClass
{
    // Use this for initialization
    protected override void Awake ()
	{
        // The base setup runs first, so whatever the base Awake prepares is already in place
        // before the asset coroutine can start.
        base.Awake();

        // Both tests must pass. The lookup must give exactly 1 for the current level, and the
        // tagged object must exist. Because && short-circuits, the tag search is skipped whenever
        // the number is not 1.
        if ((GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1) && (GameObject.FindGameObjectWithTag ("AssetsController") != null))
		{
			// The tag search runs a second time here. The found object must carry an
			// AssetsController, or GetComponent yields null before CheckAsset is called. The
			// coroutine belongs to this component, so Unity stops it if this GameObject is
			// disabled or destroyed.
			StartCoroutine (GameObject.FindGameObjectWithTag ("AssetsController").GetComponent<AssetsController> ().CheckAsset (false, Enums.TypeOfFilesForDownload.SCENE, 7));
		}
  }

    /// <summary>
    /// Each call consumes one pending entry. Repeated calls walk the dictionary from its first key
    /// until it is empty, enabling at most one collider per call.
    /// </summary>
    public override void EnableCollider()
    {
        // With an empty dictionary nothing is enabled or removed.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // String cases compare by exact ordinal equality, so a key must match a case character
            // for character; "rat" would fall to default.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // The index for each name is fixed: Rat is 0, and each following case takes the
                // next index up to Hip flask at 44. The array therefore needs at least 45
                // elements, each with a Collider2D component, or this line throws.
                case "Rat":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chest":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Plate":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Trophy":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Barrel":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Crystal ball":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rope ladder":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sunglasses":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                // Example: if the first key is Giraffe, element 8 gets its collider enabled,
                // Giraffe is removed, and the next call looks at whatever key is then first.
                case "Giraffe":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sword":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Scissors":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hook":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pink flowers":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lantern":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Potion":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Snake":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pan flute":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Razor":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ring":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Butterfly":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gun":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Axe":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sculpture":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Arrow":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Magnifying glass":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Crown":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Boot":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Kiwi":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gemstones":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Book":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Maracas":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coconut":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Globe":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Horseshoe":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Scorpion":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flute":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Comb":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Skeleton":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dragon fruit":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spider":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shield":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Compass":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Jade skull":
                    hiddenObjectsInThisGame[42].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pipe":
                    hiddenObjectsInThisGame[43].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hip flask":
                    hiddenObjectsInThisGame[44].GetComponent<Collider2D>().enabled = true;
                    break;
                // A name with no case enables nothing, yet the removal below still drops it, so
                // such an entry is consumed silently.
                default:
                    break;
            }

            // Removal comes after the switch, so the name is still present while it is matched.
            // Exactly one entry is dropped per call, whether or not a case matched.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
