/*
 * Runs a hidden-object scene with forty-two named objects. Awake does the base setup, then starts
 * the tagged AssetsController's CheckAsset coroutine with false, SCENE and 8, but only when the
 * current world 2 level's game number is 1. EnableCollider takes the first key of the inherited
 * hiddenObjectsDictionary, enables the Collider2D of the hiddenObjectsInThisGame element that the
 * switch assigns to that name, and removes the key. Each call consumes one name, so calling it
 * repeatedly reveals the objects in dictionary order.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Adds no fields. It works entirely on state inherited from GameControllerBaseClass.
/// </summary>
public class GameControllerLevel7 : GameControllerBaseClass
{
    // Use this for initialization
    protected override void Awake ()
	{
        // The base Awake is called before the conditional asset check, so the base setup has
        // finished when the coroutine starts.
        base.Awake();

        // The asset coroutine starts only if the game number stored for world2CurrentLevel is 1
        // and a tagged AssetsController object is present in the scene.
        if ((GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1) && (GameObject.FindGameObjectWithTag ("AssetsController") != null))
		{
			// This passes 8 where the Level6 controller passes 7. The tagged object must have an
			// AssetsController component, since GetComponent's result is used without a check.
			StartCoroutine (GameObject.FindGameObjectWithTag ("AssetsController").GetComponent<AssetsController> ().CheckAsset (false, Enums.TypeOfFilesForDownload.SCENE, 8));
		}
  }

    /// <summary>
    /// This is the same take-first-then-remove pattern as the other level controllers, but with
    /// this scene's own name-to-index table.
    /// </summary>
    public override void EnableCollider()
    {
        // An empty dictionary makes the call a no-op.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Names must match a case exactly, spelling and capitals included, to enable anything.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // Indices run in case order from Butterfly at 0 to Camera at 41, so
                // hiddenObjectsInThisGame needs at least 42 elements, each with a Collider2D. The
                // same name can sit at a different index in another level: Butterfly is 0 here but
                // 19 in Level6.
                case "Butterfly":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Teddy bear":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rubber duck":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dynamite":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mushroom":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bicycle wheel":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Racket":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Jerrycan":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Megaphone":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Comb":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lantern":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Carabiner":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "License plate":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Horseshoe":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ball":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hairbrush":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bucket":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Air freshner":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                // Example: a first key of Hat enables element 18, and that key is then removed.
                case "Hat":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rearview mirror":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Backpack":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toothpaste":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Kiwi":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Arrow":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Boots":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Snail":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Turtle":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hammer":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Binoculars":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chain":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flowers":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Watch":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mousetrap":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ladybird":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Axe":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wrench":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Light bulb":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Katana":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spyglass":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Headphones":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Orange":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Camera":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
                // An unmatched name changes no collider, but it is still removed below.
                default:
                    break;
            }

            // One entry leaves the dictionary per call, after the switch has read it.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
