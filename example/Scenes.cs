using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

/// <summary>
/// Builds the game's scenes as their scene files would hold them, on the engine stand-in, and hands
/// clicks to them as the engine's physics does. The example program and the tests share it.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The space between two cards of the level menu.
    /// </summary>
    private const float cardWidth = 1000f;

    /// <summary>
    /// Sets world one's progress as the finished games left it: the i-th "STARS:POINTS" pair is card i's
    /// stars won and points, its star fill is STARS/5, and world one's stars are their sum. Cards with no
    /// pair have none.
    /// </summary>
    public static void SetProgress(params string[] pairs)
    {
        for (int i = 0; i < GeneralSettings.starsWonInLevel.Length; i++)
        {
            string[] pair = i < pairs.Length ? pairs[i].Split(':') : new[] { "0", "0" };
            GeneralSettings.starsWonInLevel[i] = int.Parse(pair[0]);
            GeneralSettings.points[i] = int.Parse(pair[1]);
            GeneralSettings.fillAmountForStarsByLevel[i] = GeneralSettings.starsWonInLevel[i] / 5f;
        }
        GeneralSettings.starsInWorld[0] = GeneralSettings.starsWonInLevel.Sum();
    }

    /// <summary>
    /// The world-one level-select scene: the level menu with its 9 cards in the scroll-snap view, the
    /// menus, the sounds, and the GameControllerMainMenu with every field set.
    /// </summary>
    public static GameControllerMainMenu BuildMenu()
    {
        GameObject levelMenu = new GameObject("Level menu");
        HorizontalScrollSnap scrollSnap = levelMenu.AddComponent<HorizontalScrollSnap>();
        scrollSnap.ScreensContainer = Child(levelMenu, "Screens container").transform;

        GameControllerMainMenu mainMenu = new GameObject("GameControllerMainMenu").AddComponent<GameControllerMainMenu>();
        mainMenu.levelMenu = levelMenu;
        mainMenu._horizontalScrollSnap = scrollSnap;
        mainMenu.levels = new GameObject[9];
        mainMenu.mainMenuLevelOneBigStars = new GameObject[9];
        mainMenu.mainMenuStarsInLevel = new Image[9];
        mainMenu.numberOfStars = new Text[9];
        mainMenu.pointsToNextStarText = new Text[9];
        mainMenu.unlockNextLevelText = new Text[8];
        mainMenu.starsInfoCards = new GameObject[8];
        mainMenu.nextStarInfoCards = new GameObject[8];
        mainMenu.playButtons = new GameObject[8];
        mainMenu.locks = new GameObject[8];

        for (int i = 0; i < 9; i++)
        {
            GameObject card = Child(scrollSnap.ScreensContainer.gameObject, "Level " + (i + 1));
            card.transform.localPosition = new Vector3(i * cardWidth, 0f, 0f);
            Child(card, "Card").AddComponent<Animator>();
            mainMenu.levels[i] = card;
            mainMenu.mainMenuLevelOneBigStars[i] = Child(card, "Big stars");
            for (int star = 1; star <= 5; star++)
                Hidden(Child(mainMenu.mainMenuLevelOneBigStars[i], "Big star " + star));
            mainMenu.mainMenuStarsInLevel[i] = Child(card, "Star fill").AddComponent<Image>();
            mainMenu.numberOfStars[i] = Child(card, "Stars").AddComponent<Text>();
            mainMenu.pointsToNextStarText[i] = Child(card, "Points to next star").AddComponent<Text>();
            if (i == 0)
                continue;

            mainMenu.unlockNextLevelText[i - 1] = Child(card, "Unlock hint").AddComponent<Text>();
            mainMenu.starsInfoCards[i - 1] = Hidden(Child(card, "Stars card"));
            mainMenu.nextStarInfoCards[i - 1] = Hidden(Child(card, "Next star card"));
            mainMenu.playButtons[i - 1] = Hidden(Child(card, "Play button"));
            mainMenu.locks[i - 1] = Child(card, "Lock");
            mainMenu.locks[i - 1].AddComponent<Animation>();
        }

        mainMenu.menuManagerScript = new GameObject("MenuManager").AddComponent<MenuManager>();
        mainMenu.gameControllerMenu = new GameObject("GameControllerMenu").AddComponent<GameControllerMenu>();
        mainMenu.gameControllerMenu.menuManagerScript = mainMenu.menuManagerScript;
        mainMenu.gameControllerMenu.menus = new GameControllerMenu.Menus
        {
            characterMenu = Hidden(new GameObject("Character menu")),
            settingsSubMenu = Hidden(new GameObject("Settings submenu")),
            rateUsMenu = Hidden(new GameObject("Rate us menu"))
        };
        mainMenu.gameControllerMenu.menus.characterMenu.AddComponent<CharacterMenu>();

        SoundManager soundManager = new GameObject("SoundManager").AddComponent<SoundManager>();
        soundManager.levelUnlockSound = Child(soundManager.gameObject, "Level unlock sound").AddComponent<AudioSource>();
        soundManager.clickPlaySound = Child(soundManager.gameObject, "Click play sound").AddComponent<AudioSource>();
        return mainMenu;
    }

    /// <summary>
    /// Level N's scene: a GameControllerLevelN whose hidden objects are objects of those names, in that
    /// order, each with its Collider2D off; for levels 5 to 9 also an object tagged "AssetsController"
    /// with an AssetsController that asks the server at that address.
    /// </summary>
    public static GameControllerBaseClass BuildLevel(int level, string[] names, string assetsServerUrl)
    {
        GameObject controllerObject = new GameObject("GameControllerLevel" + level);
        GameControllerBaseClass controller = (GameControllerBaseClass)controllerObject.AddComponent(typeof(GameControllerBaseClass).Assembly.GetType("GameControllerLevel" + level));
        controller.hiddenObjectsInThisGame = names.Select(name => new GameObject(name)).ToArray();
        foreach (GameObject hiddenObject in controller.hiddenObjectsInThisGame)
            hiddenObject.AddComponent<Collider2D>().enabled = false;

        if (level >= 5 && level <= 9)
        {
            GameObject assets = new GameObject("AssetsController") { tag = "AssetsController" };
            assets.AddComponent<AssetsController>().assetsServerUrl = assetsServerUrl;
        }
        return controller;
    }

    /// <summary>
    /// The hidden object that a click would find now: shown, with its collider on; or null.
    /// </summary>
    public static GameObject Clickable(GameControllerBaseClass level)
    {
        return level.hiddenObjectsInThisGame.FirstOrDefault(o => o.activeInHierarchy && o.GetComponent<Collider2D>().enabled);
    }

    /// <summary>
    /// A click on the hidden object of that name, as the scene wires it: a clickable one is found, and a
    /// click on any other does nothing, as the engine's physics ignores a collider that is off.
    /// </summary>
    public static void Click(GameControllerBaseClass level, string name)
    {
        GameObject clicked = Clickable(level);
        if (clicked != null && clicked.name == name)
            level.ObjectFound(clicked);
    }

    private static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    private static GameObject Hidden(GameObject hiddenObject)
    {
        hiddenObject.SetActive(false);
        return hiddenObject;
    }
}
