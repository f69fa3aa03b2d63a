using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Base of the level controllers. It builds the queue of hidden objects to find, in a random pick order
/// that a replay of the same level repeats, and makes them clickable one at a time through the level's
/// own EnableCollider switch.
/// </summary>
public abstract class GameControllerBaseClass : MonoBehaviour
{
    /// <summary>
    /// The scene's hidden objects, in the slot order of the level's switch; their colliders start off.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame;

    /// <summary>
    /// The names of the objects still to be made clickable, in pick order, with their objects.
    /// </summary>
    public Dictionary<string, GameObject> hiddenObjectsDictionary = new Dictionary<string, GameObject>();

    /// <summary>
    /// Builds the queue from GeneralSettings.keysToRepeat where it holds keys (the same level replayed),
    /// else from the objects' names in a random order that it then keeps there, and makes the first
    /// queued object clickable.
    /// </summary>
    protected virtual void Awake()
    {
        if (GeneralSettings.keysToRepeat.Count == 0)
        {
            List<string> names = hiddenObjectsInThisGame.Select(o => o.name).ToList();
            while (names.Count > 0)
            {
                int pick = Random.Range(0, names.Count);
                GeneralSettings.keysToRepeat.Add(names[pick]);
                names.RemoveAt(pick);
            }
        }

        foreach (string key in GeneralSettings.keysToRepeat)
            hiddenObjectsDictionary.Add(key, hiddenObjectsInThisGame.First(o => o.name == key));
        EnableNextCollider();
    }

    /// <summary>
    /// Turns on the collider of the object at the front of the queue and takes it off the queue.
    /// </summary>
    public abstract void EnableCollider();

    /// <summary>
    /// A click on a clickable object: hides it and makes the next queued object clickable.
    /// </summary>
    public void ObjectFound(GameObject hiddenObject)
    {
        hiddenObject.SetActive(false);
        EnableNextCollider();
    }

    /// <summary>
    /// Calls EnableCollider until the object that was at the front of the queue is clickable, so that a
    /// name the level's switch lacks is skipped. An empty queue does nothing.
    /// </summary>
    private void EnableNextCollider()
    {
        while (hiddenObjectsDictionary.Count > 0)
        {
            Collider2D next = hiddenObjectsDictionary.First().Value.GetComponent<Collider2D>();
            EnableCollider();
            if (next.enabled)
                return;
        }
    }
}
