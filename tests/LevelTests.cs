/*
 * Checks that hidden-object levels built on the frame loop let one hidden object be clicked at a
 * time, in the pick order saved in GeneralSettings.keysToRepeat, and that a replay keeps that
 * order. It also checks that levels five to nine fetch the next scene's asset from an AssetsServer
 * into the persistent data folder. The fetch happens only on the level's first game with the
 * AssetsController-tagged object present, and a file already there is kept. Each test begins with
 * GameState.FreshInstall, so every test gets its own empty data folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The ten levels, built through the example's scene building on the frame loop.
/// </summary>
public class LevelTests
{
    /// <summary>
    /// Runs exactly one Step, so the level's start-up has run but any download or timed coroutine
    /// has not finished; tests that need those run the frame loop further themselves.
    /// </summary>
    private static GameControllerBaseClass Open(int levelNumber, string[] names, string assetsServerUrl = null)
    {
        // Clearing first drops the scene of an earlier Open, so a second Open in one test builds a
        // fresh level.
        FrameLoop.Clear();
        GameControllerBaseClass level = Scenes.BuildLevel(levelNumber, names, assetsServerUrl);
        FrameLoop.Step();
        return level;
    }

    [Theory]
    [InlineData(1, "Bell", "Binoculars")]
    [InlineData(2, "Crown", "Ivory")]
    [InlineData(3, "Doll", "Axe")]
    [InlineData(4, "Sword", "Ball of yarn")]
    [InlineData(5, "Compass", "Starfish")]
    [InlineData(6, "Rat", "Chest")]
    [InlineData(7, "Butterfly", "Teddy bear")]
    [InlineData(8, "Pinwheel toy", "Glass bottle")]
    [InlineData(9, "Hat", "Pineapple")]
    [InlineData(10, "Violet flowers", "Body brush")]
    public void FindTheHiddenObjects_OneClickableAtATime_InThePickOrderKept(int levelNumber, string first, string second)
    {
        GameState.FreshInstall();
        // A later game in the level, so levels five to nine make no next-scene download check and
        // need no server.
        GeneralSettings.world2GameNumberInLevel[0] = 2;
        GameControllerBaseClass level = Open(levelNumber, new[] { first, second });
        // The test does not set the order, so it compares only the names; the clicks below follow
        // whatever order was saved.
        List<string> order = GeneralSettings.keysToRepeat.ToList();
        Assert.Equal(new[] { first, second }.OrderBy(n => n), order.OrderBy(n => n));

        // Clicking the second name first must hide nothing, since only the head of the order is
        // clickable.
        Scenes.Click(level, order[1]);
        Assert.True(level.hiddenObjectsInThisGame.All(o => o.activeSelf));
        foreach (string name in order)
        {
            Assert.Equal(name, Scenes.Clickable(level)?.name);
            Scenes.Click(level, name);
            Assert.False(level.hiddenObjectsInThisGame.Single(o => o.name == name).activeSelf);
        }
        // Once all are found nothing is clickable, and EnableCollider must still run without
        // throwing.
        Assert.Null(Scenes.Clickable(level));
        level.EnableCollider();
    }

    [Fact]
    public void ReplayedLevel_KeepsItsPickOrder()
    {
        string[] names = { "Bell", "Binoculars", "Lantern", "Ladybug", "Barrel" };
        GameState.FreshInstall();
        Open(1, names);
        List<string> order = GeneralSettings.keysToRepeat.ToList();

        // The second build of level one must reuse the saved order rather than pick a new one.
        GameControllerBaseClass level = Open(1, names);
        Assert.Equal(order, GeneralSettings.keysToRepeat);
        Assert.Equal(order[0], Scenes.Clickable(level).name);
        // The first name is clickable and the other four wait in hiddenObjectsDictionary in the
        // saved order.
        Assert.Equal(order.Skip(1), level.hiddenObjectsDictionary.Keys);
    }

    [Fact]
    public void Queue_SkipsANameTheSwitchLacks_AndAnEmptyQueueDoesNothing()
    {
        GameState.FreshInstall();
        // A preset queue becomes the pick order; "Golden bell" is built but is not in level one's
        // switch, so it is dropped.
        GeneralSettings.keysToRepeat.AddRange(new[] { "Golden bell", "Bell" });
        GameControllerBaseClass level = Open(1, new[] { "Bell", "Golden bell" });
        Assert.Equal("Bell", Scenes.Clickable(level).name);
        Assert.Empty(level.hiddenObjectsDictionary);

        GameState.FreshInstall();
        level = Open(1, new string[0]);
        Assert.Empty(level.hiddenObjectsDictionary);
        Assert.Null(Scenes.Clickable(level));
    }

    [Theory]
    [InlineData(5)]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    [InlineData(9)]
    public void NextScenesDownload_OnTheFirstGame_FetchesTheNextScenesAsset(int levelNumber)
    {
        GameState.FreshInstall();
        // For level 5 this is "scene6".
        string asset = "scene" + (levelNumber + 1);
        using AssetsServer server = new AssetsServer(new Dictionary<string, string> { [asset] = "asset of " + asset });
        Open(levelNumber, new[] { "Not in the switch" }, server.url);
        FrameLoop.Run(60f);
        Assert.Equal("asset of " + asset, File.ReadAllText(Path.Combine(Application.persistentDataPath, asset)));
    }

    [Theory]
    [InlineData(5, "Compass")]
    [InlineData(6, "Rat")]
    [InlineData(7, "Butterfly")]
    [InlineData(8, "Pinwheel toy")]
    [InlineData(9, "Hat")]
    public void NextScenesDownload_NoCheckOnALaterGameOrWithoutTheTaggedObject_AndTheLevelOpens(int levelNumber, string name)
    {
        GameState.FreshInstall();
        string asset = "scene" + (levelNumber + 1);
        using AssetsServer server = new AssetsServer(new Dictionary<string, string> { [asset] = "asset" });
        GeneralSettings.world2GameNumberInLevel[0] = 2;
        Open(levelNumber, new[] { name }, server.url);
        FrameLoop.Run(60f);

        GeneralSettings.world2GameNumberInLevel[0] = 1;
        FrameLoop.Clear();
        // BuildLevel is called directly, not through Open, so the tag can be removed before the
        // first frame runs.
        GameControllerBaseClass level = Scenes.BuildLevel(levelNumber, new[] { name }, server.url);
        GameObject.FindGameObjectWithTag("AssetsController").tag = "Untagged";
        FrameLoop.Run(60f);

        Assert.Equal(name, Scenes.Clickable(level).name);
        Assert.Empty(server.requests);
        Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, asset)));
    }

    [Fact]
    public void AssetCheck_KeepsAFileThatIsThere_AndAFailedDownloadLeavesNoFile()
    {
        GameState.FreshInstall();
        string path = Path.Combine(Application.persistentDataPath, "scene6");
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(path, "kept");
        using AssetsServer server = new AssetsServer(new Dictionary<string, string>());
        Open(5, new[] { "Compass" }, server.url);
        FrameLoop.Run(60f);
        Assert.Empty(server.requests);
        Assert.Equal("kept", File.ReadAllText(path));

        // With the file gone, the empty server answers 404 to the one request, and no file may be
        // written.
        File.Delete(path);
        GameState.Restart();
        Open(5, new[] { "Compass" }, server.url);
        FrameLoop.Run(60f);
        Assert.Equal(new[] { "scene6" }, server.requests);
        Assert.False(File.Exists(path));
    }
}
