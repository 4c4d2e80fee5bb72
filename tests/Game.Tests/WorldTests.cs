/*
 * Tests for the World scene driven through Host commands. They cover map generation and biome
 * textures, tree growth, light and camera limits, finding trees at negative cells, tab bar
 * buttons, the calendar, and windows that pause play. Trees reads the count from the on-screen
 * "trees N" text. Several tests press time0.5 at the end, and the calendar test sets the time
 * scale back to 1.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class WorldTests
{
    /// <summary>
    /// Reads the first number after "trees " on screen. int.Parse throws if the text is absent,
    /// because the captured group is then empty.
    /// </summary>
    static int Trees(Host host) => int.Parse(Regex.Match(host.Screen, @"trees (\d+)").Groups[1].Value);

    [Fact]
    public void WorldBuildsThePlanetGrowsTreesRunsTheLightAndTheCameraStaysOnTheMap()
    {
        using var host = new Host("World");
        host.Run("frames 2");
        // A 200 by 200 map fills 40000 tiles.
        Assert.Equal(200 * 200, MapGen.MapBox.instance.tilemap.GetUsedTilesCount());
        foreach (var biome in new[] { "sand", "rock" })
            Assert.Same(Resources.Load<Texture2D>($"tiles/{biome}/tile_0"), ArtifactManager.Instance.Get<BiomeArtifact>(biome).tileSprites[0].texture);
        Assert.Equal(GameRenderMode.ShortMode, RenderModeSystem.Instance.CurrentMode);
        // No trees exist at start. The ambient light is kept so it can be compared after time
        // runs.
        Assert.Equal(0, Trees(host));
        var dawn = RenderSettings.ambientLight;

        host.Run("button time5", "frames 30");
        Assert.True(Trees(host) > 0);
        Assert.NotEqual(dawn, RenderSettings.ambientLight);

        var cam = Camera.main.transform;
        float x = cam.position.x;
        // Holding D for ten frames moves the camera right.
        host.Run("key D", "frames 10");
        Assert.True(cam.position.x > x);
        // 420 left-arrow presses followed by 30 frames drive the camera to the left edge, where x
        // stops at 0.1.
        host.Run(Enumerable.Repeat("key LeftArrow", 420).Append("frames 30").ToArray());
        Assert.Equal(0.1f, cam.position.x, 2);
        // Scrolling out for 120 frames stops the orthographic size at 40.
        host.Run("scroll -100", "frames 120");
        Assert.Equal(40f, Camera.main.orthographicSize, 1);
        host.Run("button time0.5");
    }

    [Fact]
    public void ATreeIsFoundAcrossTheBucketsBelowZeroAndTwoShakesLeaveItInPlace()
    {
        using var host = new Host("World");
        host.Run("frames 1");
        var trees = InfiniteBox.Instance.Trees;
        // Cell (-2,0) lies left of zero, so the lookup must handle negative coordinates.
        var cell = new Vector3Int(-2, 0, 0);
        trees.SpawnTree(ArtifactManager.Instance.Get<TreeArtifact>("whip"), cell, MapGen.MapBox.instance.tilemap, null);
        var agent = InfiniteBox.Instance.Agents.Spawn("human", new Vector3(-16.5f, 0.5f));
        var tree = trees.FindNearestTree(agent, 16); // 15 units off, one bucket further left
        Assert.Same(trees._trees[cell], tree);

        // Two hits one frame apart must still leave the tree at its original position once 30
        // frames have passed.
        var home = tree.gameObject.transform.position;
        trees.DamageTree(cell, 1, tree);
        host.Run("frames 1");
        trees.DamageTree(cell, 1, tree);
        host.Run("frames 30");
        Assert.Equal(home, tree.gameObject.transform.position);
    }

    [Fact]
    public void TabBarButtonsSwitchTabsSpeedTogglesUrlSaveLoadPowerAndQuit()
    {
        using var host = new Host("World");
        host.Run("frames 2");
        var panel = GameObject.Find("TabContent").transform;

        // The first press slides the panel to x 1210 and the second back to 710, each after 60
        // frames.
        host.Run("button mainButton", "frames 60");
        Assert.Equal(1210f, panel.localPosition.x, 0);
        host.Run("button mainButton", "frames 60");
        Assert.Equal(710f, panel.localPosition.x, 0);

        // Button time3 gives a time scale of 20 and time0 gives 0.
        host.Run("button time3");
        Assert.Equal(20f, Calenda.TimeScale);
        host.Run("button time0");
        Assert.Equal(0f, Calenda.TimeScale);
        host.Run("button discord", "button save");
        Assert.True(File.Exists(Path.Combine(host.Folder, "savegame.json")));

        // The wars and rebellions toggles are on at first. One press turns each off and a second
        // press turns it back on.
        host.Run("button nationsButton", "button wars", "button rebellions");
        Assert.False(ButtonToggles.IsActive("wars") || ButtonToggles.IsActive("rebellions"));
        host.Run("button wars", "button rebellions");
        Assert.True(ButtonToggles.IsActive("wars") && ButtonToggles.IsActive("rebellions"));

        host.Run("button spawningButton", "button humanspawn", "frames 2");
        Assert.True(GodpowersManager.Instance.IsActive("godpower_human"));
        Assert.Contains("[GodPowerName] Summon Human", host.Screen);

        // The output log must show the link button's opened address, the load message and the quit
        // request.
        host.Run("button mainButton", "button Load the fucking game on this cool moduylar ass system", "frames 5");
        host.Run("button time0.5", "button quit");
        Assert.Contains("OpenURL: https://discord.example/invite", host.Output);
        Assert.Contains("Game Loaded Modularly!", host.Output);
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void DaysPassAtSpeedAndEscapeOpensTheExitWindowThatPausesTicking()
    {
        using var host = new Host("World");
        host.Run("frames 1", "button time5", "frames 60");
        // After 60 frames at speed 5 the date has moved past 01/01/0001 and is shown on screen.
        string date = Calenda.GetFormattedDate();
        Assert.NotEqual("01/01/0001", date);
        Assert.Contains("[Date] " + date, host.Screen);

        // While the exit window is open the date does not advance, and after Close it does.
        host.Run("key Escape", "frames 60");
        Assert.True(Windows.Instance.IsOpen("exit"));
        Assert.Equal(date, Calenda.GetFormattedDate());

        host.Run("button Close", "frames 60");
        Assert.False(Windows.Instance.IsOpen("exit"));
        Assert.NotEqual(date, Calenda.GetFormattedDate());
        host.Run("button time0.5");
    }

    [Fact]
    public void CalendarRollsDaysIntoMonthsAndYearsAndClampsTheTimeScale()
    {
        using var host = new Host("World");
        host.Run("frames 1");
        Calenda.SetTimeScale(1);
        string fired = "";
        Action day = () => fired += "d", month = () => fired += "m", year = () => fired += "y";
        Calenda.OnDayChanged += day; Calenda.OnMonthChanged += month; Calenda.OnYearChanged += year;

        // Sets the day timer just under one day so the next frame crosses into the following day.
        void NextDay() { Calenda.Instance.dayTimer = Calenda.SecondsPerDay - 0.001f; host.Run("frames 1"); }
        // Day 14 of month 0 becomes 01/15, and the next day rolls to 02/01, so day 15 is the last
        // of that month.
        Calenda.SetDate(1, 0, 14);
        NextDay();
        Assert.Equal("01/15/0001", Calenda.GetFormattedDate());
        NextDay();
        Assert.Equal("02/01/0001", Calenda.GetFormattedDate());
        Calenda.SetDate(1, Calenda.Months.Length - 1, 15);
        NextDay();
        Assert.Equal("01/01/0002", Calenda.GetFormattedDate());
        // "d", then "md" for the month roll, then "ymd" for the year roll: on a roll the events
        // fire year, then month, then day.
        Assert.Equal("dmdymd", fired);
        Calenda.OnDayChanged -= day; Calenda.OnMonthChanged -= month; Calenda.OnYearChanged -= year;

        Calenda.SetTimeScale(1700); // 28.3 s of game time a frame: five days
        // Starting at day 1, one frame at this scale lands on day 6.
        Calenda.SetDate(1, 0, 1);
        host.Run("frames 1");
        Assert.Equal("01/06/0001", Calenda.GetFormattedDate());

        // Scales above 1700 clamp to 1700 and negative scales clamp to 0.
        Calenda.SetTimeScale(5000);
        Assert.Equal(1700f, Calenda.TimeScale);
        Calenda.SetTimeScale(-3);
        Assert.Equal(0f, Calenda.TimeScale);
        Calenda.SetTimeScale(1);
    }

    [Fact]
    public void WindowsPauseUntilTheLastClosesAndShelveThePower()
    {
        using var host = new Host("World");
        host.Run("frames 1", "button spawningButton", "button humanspawn");
        var windows = Windows.Instance;

        // An unknown window name leaves the game active.
        windows.Show("nope");
        Assert.True(Globals.IsActive);
        // Opening real windows pauses play and clears the chosen power. Closing one of two keeps
        // the pause, while CloseAll resumes play and restores the human power.
        windows.Show("exit");
        windows.Show("building");
        Assert.False(Globals.IsActive);
        Assert.Null(GodpowersManager.Instance._activeGodpower);
        Assert.True(GameObject.Find("buildingWindow").activeSelf);

        windows.Close("building");
        Assert.False(Globals.IsActive);
        Assert.False(windows.IsOpen("building"));
        windows.CloseAll();
        Assert.True(Globals.IsActive);
        Assert.Empty(windows.openWindows);
        Assert.True(GodpowersManager.Instance.IsActive("godpower_human"));
    }
}
