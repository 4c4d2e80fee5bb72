/*
 * Runs the Intro, Menu and Starmap scenes and checks the saved wake-up count, the narrator and
 * choice buttons, flash colours, the vortex texture, and the verse files written under VERSES.
 * Verse creation and the rarity pick are called directly, the pick through reflection with a
 * seeded random source.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IntroStarmapTests
{
    /// <summary>
    /// PlayerPrefs key for the intro's wake-up counter.
    /// </summary>
    const string WakeupKey = "Narrator_WakeupCountBALLS3";

    [Fact]
    public void IntroCountsTheWakeupTypesItsLinesOffersChoicesThenFlashesIntoTheStarmap()
    {
        using var host = new Host("Intro");
        PlayerPrefs.SetInt(WakeupKey, 50); // the 51st start: "...", then Leave or Stay
        host.Run("frames 2");
        // Carriage returns are removed so the expected line break matches on any platform.
        Assert.Contains("[NarratorText] .\n", host.Screen.Replace("\r", ""));
        // Reloading rereads the saved file, so 51 here shows the increment was written at once,
        // not only kept in memory.
        PlayerPrefs.Reload();
        Assert.Equal(51, PlayerPrefs.GetInt(WakeupKey)); // saved to the file at once
        // Space skips the narration and the mouse at the screen center hovers the choices.
        host.Run("frames 10", "key Space", "frames 80", "mouse 960 540", "frames 10");
        Assert.Contains("[NarratorText] There is nothing left.", host.Screen);
        Assert.Contains("[Text] Leave", host.Screen);
        Assert.Contains("[TooltipTitle] Wait", host.Screen); // the last button, Stay, is on top
        // The gui lookup presses a choice by its clone name; afterwards Goodbye shows, Stay is
        // gone and the flash is white.
        host.Run("button ChoiceButton(Clone)", "frames 45");
        Assert.Contains("[NarratorText] Goodbye.", host.Screen);
        Assert.DoesNotContain("[Text] Stay", host.Screen);
        Assert.Equal(Color.white, GameObject.Find("FlashImage").GetComponent<Image>().color);
        host.Run("frames 120");
        Assert.Equal("Starmap", Engine.ActiveScene);
    }

    [Fact]
    public void MenuBackgroundFlashesOnAKeySwapsItsObjectsAndDrawsTheVortex()
    {
        using var host = new Host("Menu");
        host.Run("frames 2");
        var image = GameObject.Find("IntroBackground").GetComponent<RawImage>();
        Assert.Equal(Color.black, image.color);
        // A key press turns the background from black to white and hides the menu; 150 frames
        // later a pixel neither black nor white shows the vortex was drawn.
        host.Run("key Space", "frames 40");
        Assert.Equal(Color.white, image.color);
        Assert.False(Object.FindObjectOfType<Menu>(true).gameObject.activeSelf);
        host.Run("frames 150");
        var vortex = ((Texture2D)image.texture).GetPixel(200, 128);
        Assert.NotEqual(Color.white, vortex);
        Assert.NotEqual(Color.black, vortex);
    }

    [Fact]
    public void StarmapMakesAVerseShowsStarsAndPlanetsAndVisitTakesTheWorldThere()
    {
        using var host = new Host("Starmap");
        host.Run("frames 2");
        // current_verse.txt holds the name of the verse folder, which must contain verse.json.
        string verse = File.ReadAllText(Path.Combine(host.Folder, "VERSES", "current_verse.txt"));
        Assert.True(File.Exists(Path.Combine(host.Folder, "VERSES", verse, "verse.json")));
        var cam = Camera.main;
        int stars = GameObject.FindGameObjectsWithTag("Star").Length;
        Assert.DoesNotContain(GameObject.FindGameObjectsWithTag("Star"), s => s.name == "Unnamed Star");

        // D pans right and scrolling out sets the orthographic size to 13 and shows more stars;
        // scrolling back returns to the first count.
        host.Run("key D", "scroll -10", "frames 1");
        Assert.True(cam.transform.position.x > 0.1f);
        Assert.Equal(13f, cam.orthographicSize);
        Assert.True(GameObject.FindGameObjectsWithTag("Star").Length > stars);
        var art = GameObject.FindGameObjectsWithTag("Star").Select(s => (s, s.GetComponentInChildren<SpriteRenderer>().sprite.texture)).ToList();
        host.Run("scroll 10", "frames 1");
        Assert.Equal(stars, GameObject.FindGameObjectsWithTag("Star").Length);
        // Destroyed stars compare equal to null in Unity, and their textures must be destroyed
        // with them.
        Assert.All(art.Where(a => a.s == null), a => Assert.True(a.texture == null)); // a star's art goes with it

        // The star nearest the origin is clicked to open its system and list its planets.
        var star = GameObject.FindGameObjectsWithTag("Star").OrderBy(s => s.transform.position.magnitude).First();
        host.Run($"clickworld {star.transform.position.x} {star.transform.position.y}", "frames 60");
        Assert.Contains("[SystemName] " + star.name, host.Screen);
        var planet = GameObject.FindGameObjectsWithTag("Planet").First().GetComponent<PlanetRuntime>();
        host.Run($"clickworld {planet.transform.position.x} {planet.transform.position.y}", "frames 2");
        Assert.Contains("[PlanetName] " + planet.planetName, host.Screen);
        Assert.Contains("[PlanetType] " + planet.asset.planetName, host.Screen);

        // Panning far away unloads the star's cell, and Visit must still reach the World scene.
        host.Run(Enumerable.Repeat("key D", 150).ToArray()); // the star's cell far out of view
        host.Run("button Visit", "frames 60");
        Assert.Equal("World", Engine.ActiveScene);
        // currentPlanet.json stores the visited planet, and the map takes its planet type from the
        // planet asset's id.
        var saved = JsonUtility.FromJson<PlanetData>(File.ReadAllText(Path.Combine(host.Folder, "VERSES", verse, "currentPlanet.json")));
        Assert.Equal(planet.planetName, saved.planetName);
        Assert.Equal(planet.asset.id, MapGen.MapBox.instance.planetType);

        // camera.json is written on leaving the starmap; coming back restores that camera position
        // and the same verse.
        var camera = JsonUtility.FromJson<Vector3>(File.ReadAllText(Path.Combine(host.Folder, "VERSES", verse, "camera.json")));
        host.Run("scene Starmap", "frames 2");
        Assert.Equal(camera, Camera.main.transform.position);
        Assert.Equal(verse, Verses.CurrentVerse.verseName);
    }

    [Fact]
    public void VerseCreationRefusesASeedNotOfFourNumbersAndANameThatExists()
    {
        using var host = new Host(null);
        // A seed of three numbers is refused and writes no folder; a second verse with an existing
        // name is refused and leaves the first as current.
        Assert.Null(Verses.CreateVerse("home", new[] { 1, 2, 3 }, "normal"));
        Assert.False(Directory.Exists(Path.Combine(host.Folder, "VERSES", "home")));
        var home = Verses.CreateVerse("home", new[] { 1, 2, 3, 4 }, "normal");
        Assert.Null(Verses.CreateVerse("home", new[] { 5, 6, 7, 8 }, "normal"));
        Assert.Same(home, Verses.CurrentVerse);
        Assert.Equal(new[] { 1, 2, 3, 4 }, Verses.LoadVerse("home").seed);
    }

    [Fact]
    public void PlanetsArePickedInProportionToTheirRarity()
    {
        using var host = new Host(null);
        var map = new GameObject("Starmap").AddComponent<Starmap>();
        // A fixed seed makes the count repeatable between runs.
        typeof(Starmap).GetField("rng", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(map, new System.Random(1));
        var pick = typeof(Starmap).GetMethod("PickByRarity", BindingFlags.Instance | BindingFlags.NonPublic);
        var common = new PlanetArtifact("common") { rarity = 3 };
        var rare = new PlanetArtifact("rare") { rarity = 1 };
        var list = new List<PlanetArtifact> { common, rare };
        // Weights 3 and 1 give rare one pick in four, about 1000 of 4000, so the range allows 100
        // either way.
        int rares = Enumerable.Range(0, 4000).Count(_ => pick.Invoke(map, new object[] { list }) == rare);
        Assert.InRange(rares, 900, 1100); // one in four
    }
}
