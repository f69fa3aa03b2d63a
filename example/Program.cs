using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The example program: it does the engine's part for the world-one level-select menu and for each
/// level. It builds the scene, runs its frames, hands the lines of standard input to it as presses and
/// clicks, and prints what the scene shows.
/// </summary>
public static class Program
{
    private const string usage = "usage: menu [STARS:POINTS ...] | level N NAME [NAME ...]";

    public static int Main(string[] args)
    {
        if (args.Length >= 1 && args[0] == "menu")
        {
            RunMenu(args.Skip(1).ToArray());
            return 0;
        }
        if (args.Length >= 3 && args[0] == "level" && int.TryParse(args[1], out int level) && level >= 1 && level <= 10)
        {
            RunLevel(level, args.Skip(2).ToArray());
            return 0;
        }
        Console.Error.WriteLine(usage);
        return 2;
    }

    /// <summary>
    /// Opens the menu with that progress, runs it for as long as its unlock animations and prompts take,
    /// prints it, then presses the play button of each card number read from standard input.
    /// </summary>
    private static void RunMenu(string[] progress)
    {
        Scenes.SetProgress(progress);
        GameControllerMainMenu menu = Scenes.BuildMenu();
        FrameLoop.Run(10f);

        for (int i = 0; i < menu.levels.Length; i++)
        {
            bool locked = i > 0 && menu.locks[i - 1].activeSelf;
            string hint = i > 0 ? menu.unlockNextLevelText[i - 1].text : "";
            Transform bigStars = menu.mainMenuLevelOneBigStars[i].transform;
            int bigStarsShown = Enumerable.Range(0, bigStars.childCount).Count(s => bigStars.GetChild(s).gameObject.activeSelf);
            Animator animator = menu.levels[i].transform.GetChild(0).GetComponentInChildren<Animator>();
            Console.WriteLine("card " + (i + 1) + ": " + (locked ? "locked" : "open") + ", stars \"" + menu.numberOfStars[i].text
                + "\", next star \"" + menu.pointsToNextStarText[i].text + "\", hint \"" + hint + "\", big stars " + bigStarsShown
                + ", animator " + StateName(animator));
        }

        Vector3 position = menu._horizontalScrollSnap.ScreensContainer.localPosition;
        Console.WriteLine("view at card " + (Array.IndexOf(menu._horizontalScrollSnap.PositionsLevels, position) + 1) + ", container at " + position);
        GameControllerMenu.Menus menus = menu.gameControllerMenu.menus;
        Console.WriteLine("menus open: " + Listed(", ", new[] { menus.characterMenu, menus.settingsSubMenu, menus.rateUsMenu }.Where(m => m.activeSelf).Select(m =>
            m == menus.characterMenu ? m.name + " (" + m.GetComponent<CharacterMenu>().CharacterMenuPhases + ")" : m.name)));
        Console.WriteLine("stats sent: " + Listed("; ", BannerAndInterstital.Instance.sentStats));
        Console.WriteLine("sounds played: " + Listed(", ", new[] { SoundManager.Instance.levelUnlockSound, SoundManager.Instance.clickPlaySound }.Where(s => s.isPlaying).Select(s => s.name)));

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!int.TryParse(line.Trim(), out int card) || card < 1 || card > menu.levels.Length)
                Console.WriteLine("no card " + line.Trim());
            else if (card > 1 && !menu.playButtons[card - 2].activeSelf)
                Console.WriteLine("card " + card + ": its play button is not shown");
            else
            {
                menu.LoadLevel(card - 1);
                Console.WriteLine("card " + card + ": current level " + GeneralSettings.currentLevel + ", repeat keys left "
                    + GeneralSettings.keysToRepeat.Count + ", scene loaded " + SceneManager.GetActiveScene().name);
            }
        }
    }

    /// <summary>
    /// Opens level N with those hidden objects, prints the clickable one, and clicks the object named on
    /// each line of standard input; then, for levels 5 to 9, tells whether the next scene's asset is here.
    /// </summary>
    private static void RunLevel(int levelNumber, string[] names)
    {
        string assetsServerUrl = Environment.GetEnvironmentVariable("ASSETS_SERVER_URL") ?? "http://127.0.0.1:8000/";
        GameControllerBaseClass level = Scenes.BuildLevel(levelNumber, names, assetsServerUrl);
        FrameLoop.Step();
        PrintClickable(level);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Scenes.Click(level, line.Trim());
            FrameLoop.Step();
            PrintClickable(level);
        }

        if (levelNumber >= 5 && levelNumber <= 9)
        {
            FrameLoop.Run(60f);
            string asset = Path.Combine(Application.persistentDataPath, "scene" + (levelNumber + 1));
            Console.WriteLine("next scene's asset " + asset + ": " + (File.Exists(asset) ? "here" : "missing"));
        }
    }

    private static void PrintClickable(GameControllerBaseClass level)
    {
        GameObject clickable = Scenes.Clickable(level);
        Console.WriteLine("clickable: " + (clickable == null ? "none" : clickable.name));
    }

    private static string Listed(string separator, IEnumerable<string> items) => items.Any() ? string.Join(separator, items) : "none";

    /// <summary>
    /// The name of the menu card Animator's state, among those that the menu plays.
    /// </summary>
    private static string StateName(Animator animator)
    {
        int hash = animator.GetCurrentAnimatorStateInfo(0).fullPathHash;
        return new[] { "Base Layer.UnlockLevels", "Base Layer.UnlockedLevelAnimation" }.FirstOrDefault(s => Animator.StringToHash(s) == hash) ?? "none";
    }
}
