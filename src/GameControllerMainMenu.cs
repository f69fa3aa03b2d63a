/*
 * Runs the world-one level-select screen. Once the level menu is active, a start coroutine does
 * four things: it unlocks any locked level whose previous level has three or more stars; it writes
 * each level's hint or locked text; it shows the points still needed for the next star; and it
 * fills in the star displays. Progress lives in the static GeneralSettings and Variables fields,
 * which these methods read and write, and unlock state is saved to PlayerPrefs. Unlock coroutines
 * play the lock animations and may then open the character menu or the rate-us menu, each once per
 * saved flag. LoadLevel records the chosen level and loads the Loading scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI.Extensions;

public class GameControllerMainMenu : MonoBehaviour
{

    /// <summary>
    /// These are full-path state hashes computed once for Animator.Play; they must match state
    /// names in the level animators' Base Layer.
    /// </summary>
    private static readonly int unlockLevelsStateHash = Animator.StringToHash("Base Layer.UnlockLevels");
    private static readonly int unlockedLevelStateHash = Animator.StringToHash("Base Layer.UnlockedLevelAnimation");

    public HorizontalScrollSnap _horizontalScrollSnap;
    public GameObject levelMenu;
    public MenuManager menuManagerScript;
    public GameControllerMenu gameControllerMenu;

    /// <summary>
    /// pointsToNextStarText, numberOfStars, mainMenuStarsInLevel, mainMenuLevelOneBigStars and
    /// levels are indexed by the level index itself, starting at 0.
    /// </summary>
    public Text[] pointsToNextStarText;
    /// <summary>
    /// unlockNextLevelText, starsInfoCards, nextStarInfoCards, playButtons and locks are read at
    /// level index minus 1, so their element 0 belongs to level 1 and level 0 has no entry.
    /// </summary>
    public Text[] unlockNextLevelText;
    public Text[] numberOfStars;
    public Image[] mainMenuStarsInLevel;
    public GameObject[] mainMenuLevelOneBigStars;
    public GameObject[] levels;
    public GameObject[] starsInfoCards;
    public GameObject[] nextStarInfoCards;
    public GameObject[] playButtons;
    public GameObject[] locks;

    private void Start()
    {
        StartCoroutine(CoroutineStart(levelMenu));

    }

    private IEnumerator CoroutineStart(GameObject levelMenu)
    {
        // Polls once per frame until the level menu is active in the hierarchy; if it never
        // becomes active, none of the setup below runs.
        while (!levelMenu.activeInHierarchy)
            yield return null;

        Variables.mainMenuOn = true;
        Variables.settingsOn = false;

        // The order matters. UnlockNextLevel may raise numberOfUnlockedLevelInWorldOne, which
        // bounds the next two loops, so a level unlocked now gets its texts too.
        // SetPointsToNextStars may set starsWonInLevel to 5, which the star fill and the counts
        // below then show.
        UnlockNextLevel();
        SetPointsToNextStars();
        FillStarsInMainMenu();

        // Covers every numberOfStars element, locked levels included, so starsWonInLevel needs an
        // entry for each; a level with 2 stars reads "2/5".
        for (int i = 0; i < numberOfStars.Length; i++)
        {
            numberOfStars[i].text = GeneralSettings.starsWonInLevel[i] + "/5";
        }

    }

    public void SetPointsToNextStars()
    {
        // Caps the stored unlocked count at 9 and writes the cap back, so this loop and
        // FillStarsInMainMenu read at most indexes 0 to 8.
        if (GeneralSettings.numberOfUnlockedLevelInWorldOne >= 10) GeneralSettings.numberOfUnlockedLevelInWorldOne = 9;

        for (int i = 0; i < GeneralSettings.numberOfUnlockedLevelInWorldOne; i++)
        {
            // Picks the first of the five thresholds the points have not reached, checked from
            // first to fifth, and shows the gap. For example, 1,200 points with thresholds of
            // 1,000 and 2,500 skip this branch and show 2,500 - 1,200 = 1,300, which "##,#"
            // formats with the culture's group separator.
            if (GeneralSettings.points[i] < GeneralSettings.pointsForFirstStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForFirstStarInLevel[i] - GeneralSettings.points[i]).ToString("##,#");
            }
            else if (GeneralSettings.points[i] < GeneralSettings.pointsForSecondStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForSecondStarInLevel[i] - GeneralSettings.points[i]).ToString("##,#");
            }
            else if (GeneralSettings.points[i] < GeneralSettings.pointsForThirdStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForThirdStarInLevel[i] - GeneralSettings.points[i]).ToString("##,#");
            }
            else if (GeneralSettings.points[i] < GeneralSettings.pointsForFourthStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForFourthStarInLevel[i] - GeneralSettings.points[i]).ToString("##,#");
            }
            else if (GeneralSettings.points[i] < GeneralSettings.pointsForFifthStarInLevel[i])
            {
                pointsToNextStarText[i].text = LanguageManager.pointsToNextStar + (GeneralSettings.pointsForFifthStarInLevel[i] - GeneralSettings.points[i]).ToString("##,#");
            }
            else
            {
                // At or above the fifth threshold, the stored star count is forced to 5, whatever
                // it was.
                pointsToNextStarText[i].text = LanguageManager.youWonAllStars;
                GeneralSettings.starsWonInLevel[i] = 5;
            }
        }

    }

    private void FillStarsInMainMenu()
    {

        for (int i = 0; i < GeneralSettings.numberOfUnlockedLevelInWorldOne; i++)
        {
            mainMenuStarsInLevel[i].fillAmount = GeneralSettings.fillAmountForStarsByLevel[i];

            // Turns on the first N children of the level's big-star object for N from 1 to 5; for
            // example, 3 stars activates children 0, 1 and 2. Zero or any other value activates
            // none, and nothing is switched off here.
            switch (GeneralSettings.starsWonInLevel[i])
            {
                case 1:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    break;
                case 2:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(1).gameObject.SetActive(true);
                    break;
                case 3:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(1).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(2).gameObject.SetActive(true);
                    break;
                case 4:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(1).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(2).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(3).gameObject.SetActive(true);
                    break;
                case 5:
                    mainMenuLevelOneBigStars[i].transform.GetChild(0).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(1).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(2).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(3).gameObject.SetActive(true);
                    mainMenuLevelOneBigStars[i].transform.GetChild(4).gameObject.SetActive(true);
                    break;
            }
        }

    }

    /// <summary>
    /// Walks levels 1 and up, judging each by the stars of the level before it. A locked level
    /// shows a hint based on those stars, or is unlocked, saved, scrolled to and animated once
    /// there are three or more. An already unlocked level is shown ready to play, and the scroll
    /// view is moved to it or to the current level.
    /// </summary>
    private void UnlockNextLevel()
    {
        for (int i = 1; i < levels.Length; i++)
        {
            if (GeneralSettings.starsWonInLevel[i - 1] == 0 && Variables.isLevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;
            }
            else if (GeneralSettings.starsWonInLevel[i - 1] == 1 && Variables.isLevelUnlocked[i] == 0)
            {
                // One star means two more are needed, so every '3' in the localized hint is
                // swapped for '2'.
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel.Replace('3', '2');
            }
            else if (GeneralSettings.starsWonInLevel[i - 1] == 2 && Variables.isLevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevelSingular;
            }
            else if (GeneralSettings.starsWonInLevel[i - 1] >= 3 && Variables.isLevelUnlocked[i] == 0)
            {
                Variables.isLevelUnlocked[i] = 1;
                // The count rises before SetPlayerPrefs so the saved count includes this level.
                GeneralSettings.numberOfUnlockedLevelInWorldOne += 1;
                SetPlayerPrefs(i);

                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;                                
                // Later passes may move the view again; the last write wins.
                _horizontalScrollSnap.ScreensContainer.localPosition = _horizontalScrollSnap.PositionsLevels[i];
                StartCoroutine(UnlockAnim(i, 0.55f));

                // Sent 1-based: level index 2 in world 0 is reported as world 1, level 3.
                BannerAndInterstital.Instance.SendFlurryStats(GeneralSettings.currentWorld+1, i+1);

            }
            else if (Variables.isLevelUnlocked[i] == 1 && GeneralSettings.currentLevel == i)
            {
                starsInfoCards[i - 1].SetActive(true);
                nextStarInfoCards[i - 1].SetActive(true);
                playButtons[i - 1].SetActive(true);
                locks[i - 1].SetActive(false);

                // Layer -1 plays the first state with this hash, starting at normalized time 0.
                levels[i].transform.GetChild(0).GetComponentInChildren<Animator>().Play(unlockedLevelStateHash, -1, 0f);
                _horizontalScrollSnap.ScreensContainer.localPosition = _horizontalScrollSnap.PositionsLevels[i];

                Variables.isLevelImageLoaded = true;
                // Each unlocked level starts its own ShowCharacterMenu; the first to pass its
                // check sets isCharacterMenuShown3x, so the menu opens at most once.
                StartCoroutine(ShowCharacterMenu(1f));                

            }
            else if(Variables.isLevelUnlocked[i] == 1 && GeneralSettings.currentLevel != i)
            {
                starsInfoCards[i - 1].SetActive(true);
                nextStarInfoCards[i - 1].SetActive(true);
                playButtons[i - 1].SetActive(true);
                locks[i - 1].SetActive(false);

                levels[i].transform.GetChild(0).GetComponentInChildren<Animator>().Play(unlockedLevelStateHash, -1, 0f);

                _horizontalScrollSnap.ScreensContainer.localPosition = _horizontalScrollSnap.PositionsLevels[GeneralSettings.currentLevel];
                Variables.isLevelImageLoaded = true;
                StartCoroutine(ShowCharacterMenu(1f));
                
            }
        }

        // Runs with any count just raised. For example, with 9 levels and a count of 3, i runs
        // from 8 down to 4, so texts 7 to 3 read locked, while text 2, for level 3, keeps its star
        // hint.
        for (int i = levels.Length - 1; i > GeneralSettings.numberOfUnlockedLevelInWorldOne; i--)
        {
            unlockNextLevelText[i - 1].text = LanguageManager.locked;
        }

        HelperClass.AdjustThaiLanguageForAllTextComponents();

    }

    /// <summary>
    /// Same hint rules as UnlockNextLevel without unlocking anything.
    /// </summary>
    public void SetUnlockNextLevelText()
    {
        for (int i = 1; i < levels.Length; i++)
        {
            if (GeneralSettings.starsWonInLevel[i - 1] == 0 && Variables.isLevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;
            }
            else if (GeneralSettings.starsWonInLevel[i - 1] == 1 && Variables.isLevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel.Replace('3', '2');
            }
            else if (GeneralSettings.starsWonInLevel[i - 1] == 2 && Variables.isLevelUnlocked[i] == 0)
            {
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevelSingular;
            }
            else if (GeneralSettings.starsWonInLevel[i - 1] >= 3 && Variables.isLevelUnlocked[i] == 0)
            {
                // With three or more stars, nothing is unlocked here; only the standard hint is
                // shown.
                unlockNextLevelText[i - 1].text = LanguageManager.unlockNextLevel;
            }

        }

        for (int i = levels.Length - 1; i > GeneralSettings.numberOfUnlockedLevelInWorldOne; i--)
        {
            unlockNextLevelText[i - 1].text = LanguageManager.locked;
        }

    }

    /// <summary>
    /// Plays the unlock of level i after delay seconds: the sound, the lock's Animation and the
    /// level animator. 1.3 seconds later it shows the cards and play button and hides the lock.
    /// </summary>
    private IEnumerator UnlockAnim(int i, float delay)
    {

        yield return new WaitForSeconds(delay);
        SoundManager.Instance.SoundLevelUnlock();
        locks[i - 1].GetComponentInChildren<Animation>().Play();
        levels[i].transform.GetChild(0).GetComponentInChildren<Animator>().Play(unlockLevelsStateHash, -1, 0f);

        yield return new WaitForSeconds(1.3f);

        starsInfoCards[i - 1].SetActive(true);
        nextStarInfoCards[i - 1].SetActive(true);
        playButtons[i - 1].SetActive(true);
        locks[i - 1].SetActive(false);

        yield return new WaitForSeconds(0.2f);



        // Only one follow-up runs, in this order: first character reveal, second reveal, rate-us,
        // otherwise the star-based check. Each flag is saved before its menu opens, so each menu
        // appears once per saved state.
        if (Variables.isLevelUnlocked[7] == 1 && Variables.isCharacterMenuShown1x == 0) //Unlocked characters 1x
        {
            Variables.isCharacterMenuShown1x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown1x", Variables.isCharacterMenuShown1x);
            PlayerPrefs.Save();
            gameControllerMenu.menus.characterMenu.GetComponent<CharacterMenu>().CharacterMenuPhases = Enums.CharacterMenuPhases.SHOW_1;
            menuManagerScript.DisableObject(gameControllerMenu.menus.settingsSubMenu);
            menuManagerScript.ShowMenuWithoutClosePreviousMenu(gameControllerMenu.menus.characterMenu);
        }
        else if (Variables.isLevelUnlocked[8] == 1 && Variables.isCharacterMenuShown2x == 0) //Unlocked characters 2x
        {
            Variables.isCharacterMenuShown2x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown2x", Variables.isCharacterMenuShown2x);
            PlayerPrefs.Save();
            gameControllerMenu.menus.characterMenu.GetComponent<CharacterMenu>().CharacterMenuPhases = Enums.CharacterMenuPhases.SHOW_2;
            menuManagerScript.DisableObject(gameControllerMenu.menus.settingsSubMenu);
            menuManagerScript.ShowMenuWithoutClosePreviousMenu(gameControllerMenu.menus.characterMenu);
        }
        else if (GeneralSettings.remindMeLater == 1 && GeneralSettings.rateUsOneShown == 0) //Unlocked level with title cards rate us menu
        {
            GeneralSettings.rateUsOneShown = 1;
            PlayerPrefs.SetInt("rateUsOneShown", 1);
            PlayerPrefs.Save();
            gameControllerMenu.ShowRateUsMenu();
            // The rate-us menu and the star-based character menu check can both run here.
            StartCoroutine(ShowCharacterMenu(0f));
        }
        else //Unlocked level with title cards character menu
            StartCoroutine(ShowCharacterMenu(0f));
            


    }

    private IEnumerator ShowCharacterMenu(float delay)
    {
        yield return new WaitForSeconds(delay);

        // At 35 or more first-world stars, the first and second reveal flags are also set, so
        // those menus never appear afterwards.
        if (GeneralSettings.starsInWorld[0] >= 35 && Variables.isCharacterMenuShown3x == 0) //Unlocked characters 3x
        {
            Variables.isCharacterMenuShown1x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown1x", Variables.isCharacterMenuShown1x);
            Variables.isCharacterMenuShown2x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown2x", Variables.isCharacterMenuShown2x);
            Variables.isCharacterMenuShown3x = 1;
            PlayerPrefs.SetInt("isCharacterMenuShown3x", Variables.isCharacterMenuShown3x);
            PlayerPrefs.Save();
            gameControllerMenu.menus.characterMenu.GetComponent<CharacterMenu>().CharacterMenuPhases = Enums.CharacterMenuPhases.SHOW_3;
            menuManagerScript.DisableObject(gameControllerMenu.menus.settingsSubMenu);
            menuManagerScript.ShowMenuWithoutClosePreviousMenu(gameControllerMenu.menus.characterMenu);
        }

    }

    private void SetPlayerPrefs(int level)
    {
        // Indexes 1 to 8 map to keys in pairs, two indexes per named level; any other index saves
        // no flag, but the count is always saved.
        switch (level)
        {
            case 1:
                PlayerPrefs.SetInt("levelTwoUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 2:
                PlayerPrefs.SetInt("levelTwoTAUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 3:
                PlayerPrefs.SetInt("levelThreeUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 4:
                PlayerPrefs.SetInt("levelThreeTAUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 5:
                PlayerPrefs.SetInt("levelFourUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 6:
                PlayerPrefs.SetInt("levelFourTAUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 7:
                PlayerPrefs.SetInt("levelFiveUnlocked", Variables.isLevelUnlocked[level]);
                break;
            case 8:
                PlayerPrefs.SetInt("levelFiveTAUnlocked", Variables.isLevelUnlocked[level]);
                break;
        }

        PlayerPrefs.SetInt("numberOfUnlockedLevelInWorldOne", GeneralSettings.numberOfUnlockedLevelInWorldOne);

    }

    public void LoadLevel(int currentLevel)
    {

        // The repeat keys are cleared only when a different level is chosen, so replaying the same
        // level keeps them.
        if (GeneralSettings.currentLevel != currentLevel)
        {
            GeneralSettings.keysToRepeat.Clear();
        }

        GeneralSettings.currentLevel = currentLevel;
        SoundManager.Instance.SoundClickPlay();
        // The Loading scene must be in the build settings for LoadScene to find it.
        SceneManager.LoadScene("Loading");
    }

    private void OnDisable()
    {
        // Forces a full garbage collection whenever this component is disabled, including when the
        // object is destroyed.
        GC.Collect();
    }

}
