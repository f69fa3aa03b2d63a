/*
 * Checks the world-one level-select menu: the star, points and hint texts on each card, the unlock
 * of the next card, and the prompts that follow unlocks. Results are checked both as saved to
 * PlayerPrefs and as read back by GameState.Restart. Each progress string is stars:points for one
 * card, in card order, as ThreeStars builds them. Open clears the frame loop, sets the progress,
 * builds the menu and runs ten seconds of the frame loop's clock, long enough for the timed unlock
 * steps to finish. Card animations are compared as Animator.StringToHash values of full state
 * paths.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The world-one level-select menu, opened through the example's scene building on the frame loop.
/// </summary>
public class MenuTests
{
    /// <summary>
    /// A card shows unlockLevels while it unlocks, and unlockedLevel when it is already unlocked on
    /// a later start.
    /// </summary>
    private static readonly int unlockLevels = Animator.StringToHash("Base Layer.UnlockLevels");
    private static readonly int unlockedLevel = Animator.StringToHash("Base Layer.UnlockedLevelAnimation");

    private static GameControllerMainMenu Open(params string[] progress)
    {
        FrameLoop.Clear();
        Scenes.SetProgress(progress);
        GameControllerMainMenu menu = Scenes.BuildMenu();
        FrameLoop.Run(10f);
        return menu;
    }

    /// <summary>
    /// Progress of three stars for each of the first n cards, which unlocks the card after each.
    /// </summary>
    private static string[] ThreeStars(int cards) => Enumerable.Repeat("3:20000", cards).ToArray();

    /// <summary>
    /// Takes the Animator found depth first under the card's first child; its state is the last one
    /// passed to Play.
    /// </summary>
    private static int StateOf(GameControllerMainMenu menu, int card) =>
        menu.levels[card].transform.GetChild(0).GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).fullPathHash;

    /// <summary>
    /// One entry per child of the card's big-star holder, in child order; the asserts expect five.
    /// </summary>
    private static bool[] BigStars(GameControllerMainMenu menu, int card)
    {
        Transform stars = menu.mainMenuLevelOneBigStars[card].transform;
        return Enumerable.Range(0, stars.childCount).Select(i => stars.GetChild(i).gameObject.activeSelf).ToArray();
    }

    /// <summary>
    /// Card 1 is the second level, so these per-card arrays are read at card - 1.
    /// </summary>
    private static void AssertCardOpen(GameControllerMainMenu menu, int card)
    {
        Assert.True(menu.starsInfoCards[card - 1].activeSelf && menu.nextStarInfoCards[card - 1].activeSelf && menu.playButtons[card - 1].activeSelf);
        Assert.False(menu.locks[card - 1].activeSelf);
    }

    [Fact]
    public void MenuOpens_OnceTheLevelMenuIsActive_WithStarsFillAndPointsToNextStar()
    {
        // With the level menu off, a second of frames leaves the star text empty; the texts fill
        // only once the menu is active.
        GameState.FreshInstall();
        Scenes.SetProgress("2:12000");
        GameControllerMainMenu menu = Scenes.BuildMenu();
        menu.levelMenu.SetActive(false);
        FrameLoop.Run(1f);
        Assert.Equal("", menu.numberOfStars[0].text);

        menu.levelMenu.SetActive(true);
        FrameLoop.Run(10f);
        Assert.True(Variables.mainMenuOn);
        // "2:12000" gives 2 of 5 stars, a fill of 2 / 5 = 0.4, and 15000 - 12000 = 3,000 points to
        // the next star.
        Assert.Equal("2/5", menu.numberOfStars[0].text);
        // The ninth card has no progress, so it shows 0/5.
        Assert.Equal("0/5", menu.numberOfStars[8].text);
        Assert.Equal(0.4f, menu.mainMenuStarsInLevel[0].fillAmount);
        Assert.Equal(new[] { true, true, false, false, false }, BigStars(menu, 0));
        Assert.Equal("Points to next star: 3,000", menu.pointsToNextStarText[0].text);
    }

    /// <summary>
    /// The star thresholds are 10000, 15000, 20000, 25000 and 30000 points; for 24999 the text says
    /// 1. At 30000 the text is youWonAllStars, and 5 stars are shown though the progress holds 4.
    /// </summary>
    [Theory]
    [InlineData(0, 0, "10,000", 0)]
    [InlineData(1, 12000, "3,000", 1)]
    [InlineData(2, 19000, "1,000", 2)]
    [InlineData(3, 24999, "1", 3)]
    [InlineData(4, 29000, "1,000", 4)]
    [InlineData(4, 30000, null, 5)]
    public void PointsToTheNextThreshold_OrAllStarsWhichSetsFive_AndTheBigStarsShown(int stars, int points, string toNextStar, int bigStars)
    {
        GameState.FreshInstall();
        GameControllerMainMenu menu = Open(stars + ":" + points);
        string expected = toNextStar == null ? LanguageManager.youWonAllStars : LanguageManager.pointsToNextStar + toNextStar;
        Assert.Equal(expected, menu.pointsToNextStarText[0].text);
        Assert.Equal(bigStars + "/5", menu.numberOfStars[0].text);
        Assert.Equal(Enumerable.Range(0, 5).Select(i => i < bigStars), BigStars(menu, 0));
    }

    [Fact]
    public void LevelUnlock_SavesScrollsAnimatesShowsTheCardAndSendsTheStat_AndIsKeptOnTheNextStart()
    {
        GameState.FreshInstall();
        Scenes.SetProgress("3:20000");
        GameControllerMainMenu menu = Scenes.BuildMenu();
        // At 0.5 s the unlock is saved and the view is scrolled to the second card, but no sound
        // has started yet.
        FrameLoop.Run(0.5f);
        Assert.Equal(1, Variables.isLevelUnlocked[1]);
        Assert.Equal(2, GeneralSettings.numberOfUnlockedLevelInWorldOne);
        Assert.Equal(1, PlayerPrefs.GetInt("levelTwoUnlocked"));
        Assert.Equal(2, PlayerPrefs.GetInt("numberOfUnlockedLevelInWorldOne"));
        Assert.Equal(menu._horizontalScrollSnap.PositionsLevels[1], menu._horizontalScrollSnap.ScreensContainer.localPosition);
        Assert.False(SoundManager.Instance.levelUnlockSound.isPlaying);

        // By 0.6 s the sound, the lock's animation and the unlock state have started, while the
        // lock is still shown.
        FrameLoop.Run(0.1f);
        Assert.True(SoundManager.Instance.levelUnlockSound.isPlaying);
        Assert.True(menu.locks[0].GetComponent<Animation>().isPlaying);
        Assert.Equal(unlockLevels, StateOf(menu, 1));
        Assert.True(menu.locks[0].activeSelf);

        // By 1.9 s the card is open and one stat is sent for it.
        FrameLoop.Run(1.3f);
        AssertCardOpen(menu, 1);
        Assert.Equal(new[] { "world 1, level 2" }, BannerAndInterstital.Instance.sentStats);

        // On the next start the card goes straight to its unlocked state, and no second stat is
        // sent.
        GameState.Restart();
        menu = Open("3:20000");
        Assert.Equal(unlockedLevel, StateOf(menu, 1));
        Assert.Single(BannerAndInterstital.Instance.sentStats);
    }

    /// <summary>
    /// Three stars unlock the second level, so the hint for the next level asks again for 3 stars.
    /// </summary>
    [Theory]
    [InlineData(0, "Win 3 more stars in the previous level to unlock")]
    [InlineData(1, "Win 2 more stars in the previous level to unlock")]
    [InlineData(2, "Win 1 more star in the previous level to unlock")]
    [InlineData(3, "Win 3 more stars in the previous level to unlock")]
    public void LockedLevelHints_TellTheStarsStillNeeded_ThenLocked_InBothMethods(int stars, string hint)
    {
        GameState.FreshInstall();
        GameControllerMainMenu menu = Open(stars + ":0");
        Assert.Equal(hint, menu.unlockNextLevelText[0].text);
        // With the second level unlocked, the first two texts are left out of the "Locked" check.
        Assert.All(menu.unlockNextLevelText.Skip(stars >= 3 ? 2 : 1), t => Assert.Equal("Locked", t.text));

        // Resets the unlock to one card and clears the texts, then calls SetUnlockNextLevelText
        // directly. It must give the same hint and leave the unlock state as it was.
        Variables.isLevelUnlocked[1] = 0;
        GeneralSettings.numberOfUnlockedLevelInWorldOne = 1;
        foreach (Text text in menu.unlockNextLevelText)
            text.text = "";
        menu.SetUnlockNextLevelText();
        Assert.Equal(hint, menu.unlockNextLevelText[0].text);
        Assert.All(menu.unlockNextLevelText.Skip(1), t => Assert.Equal("Locked", t.text));
        Assert.Equal(0, Variables.isLevelUnlocked[1]);
        Assert.Equal(1, GeneralSettings.numberOfUnlockedLevelInWorldOne);
    }

    [Fact]
    public void PromptsAfterUnlocks_CharacterMenuStagesComeBeforeRateUs_EachShownOnceAndSaved()
    {
        GameState.FreshInstall();
        GameControllerMenu.Menus menus = Open(ThreeStars(6)).gameControllerMenu.menus;
        Assert.False(menus.characterMenu.activeSelf || menus.rateUsMenu.activeSelf);

        // With remindMeLater set, rate-us could also show; the character menu must win over it.
        GeneralSettings.remindMeLater = 1;
        menus = Open(ThreeStars(7)).gameControllerMenu.menus;
        Assert.True(menus.characterMenu.activeSelf);
        Assert.Equal(Enums.CharacterMenuPhases.SHOW_1, menus.characterMenu.GetComponent<CharacterMenu>().CharacterMenuPhases);
        Assert.False(menus.rateUsMenu.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("isCharacterMenuShown1x"));

        menus = Open(ThreeStars(8)).gameControllerMenu.menus;
        Assert.Equal(Enums.CharacterMenuPhases.SHOW_2, menus.characterMenu.GetComponent<CharacterMenu>().CharacterMenuPhases);
        Assert.False(menus.rateUsMenu.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("isCharacterMenuShown2x"));

        // Reopening with no new unlock shows neither prompt, since each stage's shown key is
        // saved.
        menus = Open(ThreeStars(8)).gameControllerMenu.menus;
        Assert.False(menus.characterMenu.activeSelf || menus.rateUsMenu.activeSelf);
    }

    [Fact]
    public void RateUs_ShownAfterAnUnlockWhereRemindMeLaterWasChosen_OnlyOnce()
    {
        GameState.FreshInstall();
        // Saved as a pref and then read by Restart, the way the choice would come back on a real
        // start.
        PlayerPrefs.SetInt("remindMeLater", 1);
        GameState.Restart();
        GameControllerMenu.Menus menus = Open(ThreeStars(1)).gameControllerMenu.menus;
        Assert.True(menus.rateUsMenu.activeSelf);
        Assert.False(menus.characterMenu.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("rateUsOneShown"));

        // rateUsOneShown is kept across the restart, so a further unlock does not show rate-us
        // again.
        GameState.Restart();
        Assert.False(Open(ThreeStars(2)).gameControllerMenu.menus.rateUsMenu.activeSelf);
    }

    [Theory]
    [InlineData(34, false)]
    [InlineData(35, true)]
    public void CharacterMenuStageThree_OnceWorldOneHolds35Stars(int starsInWorldOne, bool shown)
    {
        // Level two is set as already unlocked before the build, and world one's star count is set
        // directly. Only at 35 does stage three show, and then all three shown keys are 1.
        GameState.FreshInstall();
        Variables.isLevelUnlocked[1] = 1;
        GeneralSettings.numberOfUnlockedLevelInWorldOne = 2;
        Scenes.SetProgress("3:20000");
        GeneralSettings.starsInWorld[0] = starsInWorldOne;
        GameControllerMainMenu menu = Scenes.BuildMenu();
        FrameLoop.Run(10f);

        GameObject characterMenu = menu.gameControllerMenu.menus.characterMenu;
        Assert.Equal(shown, characterMenu.activeSelf);
        Assert.Equal(shown, characterMenu.GetComponent<CharacterMenu>().CharacterMenuPhases == Enums.CharacterMenuPhases.SHOW_3);
        Assert.All(new[] { "isCharacterMenuShown1x", "isCharacterMenuShown2x", "isCharacterMenuShown3x" }, k => Assert.Equal(shown ? 1 : 0, PlayerPrefs.GetInt(k)));
    }

    [Fact]
    public void EachCardsUnlock_IsSavedUnderItsKey_AndReadBackOnTheNextStart()
    {
        // One key per unlocked card, from the second to the ninth, in unlock order.
        string[] keys = { "levelTwoUnlocked", "levelTwoTAUnlocked", "levelThreeUnlocked", "levelThreeTAUnlocked", "levelFourUnlocked", "levelFourTAUnlocked", "levelFiveUnlocked", "levelFiveTAUnlocked" };
        GameState.FreshInstall();
        for (int unlocked = 1; unlocked <= 8; unlocked++)
        {
            Open(ThreeStars(unlocked));
            Assert.Equal(keys.Select((k, i) => i < unlocked ? 1 : 0), keys.Select(k => PlayerPrefs.GetInt(k)));
            GameState.Restart();
            // For example, with unlocked = 3 the keys give 1,1,1 then 0s, isLevelUnlocked is 1 for
            // indices 0 to 3, and the count is 4.
            Assert.Equal(Enumerable.Range(0, 9).Select(i => i <= unlocked ? 1 : 0), Variables.isLevelUnlocked);
            Assert.Equal(unlocked + 1, GeneralSettings.numberOfUnlockedLevelInWorldOne);
        }
    }

    [Fact]
    public void UnlockedLevelsReopen_WithCardsOnLockOffAndTheirAnimation_ScrolledToTheCurrentLevel()
    {
        GameState.FreshInstall();
        Open(ThreeStars(2));
        GameState.Restart();
        // With currentLevel 2 the view opens scrolled to the third card's position.
        GeneralSettings.currentLevel = 2;
        GameControllerMainMenu menu = Open(ThreeStars(2));
        for (int card = 1; card <= 2; card++)
        {
            AssertCardOpen(menu, card);
            Assert.Equal(unlockedLevel, StateOf(menu, card));
        }
        Assert.Equal(menu._horizontalScrollSnap.PositionsLevels[2], menu._horizontalScrollSnap.ScreensContainer.localPosition);
        // The two stats come from the first open only; reopening cards that are already unlocked
        // sends none.
        Assert.Equal(2, BannerAndInterstital.Instance.sentStats.Count);
    }

    [Fact]
    public void PlayALevel_ClicksSetsTheLevelLoadsLoading_AndClearsRepeatKeysOnlyForAnotherLevel()
    {
        GameState.FreshInstall();
        GameControllerMainMenu menu = Open();
        GeneralSettings.keysToRepeat.AddRange(new[] { "Bell", "Ring" });

        // Level 0 is the current level after a fresh install, so the repeat keys are kept.
        menu.LoadLevel(0);
        Assert.True(SoundManager.Instance.clickPlaySound.isPlaying);
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);
        Assert.Equal(0, GeneralSettings.currentLevel);
        Assert.Equal(2, GeneralSettings.keysToRepeat.Count);

        // Another level replaces currentLevel and clears the repeat keys.
        menu.LoadLevel(3);
        Assert.Equal(3, GeneralSettings.currentLevel);
        Assert.Empty(GeneralSettings.keysToRepeat);
    }
}
