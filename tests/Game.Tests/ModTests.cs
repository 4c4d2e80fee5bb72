/*
 * Builds a scratch MODS folder with four mods and checks how the loader treats each one. The four
 * are a working mod that reads its own resources, a mod whose script does not compile, a mod that
 * uses the older manifest name, and an empty folder. The first test creates the loader object,
 * runs frames into the menu and reads back the log, the Core component's static field and the menu
 * entries. The second test calls LoadMods directly twice, checking manifest migration, the per-mod
 * logs, and the failed and loaded lists.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;
using Xunit;

public class ModTests
{
    // A 2x1 PNG: one red pixel, one green.
    static readonly byte[] Png = System.Convert.FromBase64String(
        "iVBORw0KGgoAAAANSUhEUgAAAAIAAAABCAYAAAD0In+KAAAADklEQVR42mP4z8DwHwQBEPgD/VP9jxkAAAAASUVORK5CYII=");

    /// <summary>
    /// Creates MODS/name/scripts under root; a null manifestFile or script skips that write, so a
    /// mod can lack its manifest or its Core.cs.
    /// </summary>
    static void Mod(string root, string name, string manifestFile, string manifest, string script)
    {
        string dir = Path.Combine(root, "MODS", name);
        Directory.CreateDirectory(Path.Combine(dir, "scripts"));
        if (manifestFile != null) File.WriteAllText(Path.Combine(dir, manifestFile), manifest);
        if (script != null) File.WriteAllText(Path.Combine(dir, "scripts", "Core.cs"), script);
    }

    static void Mods(string root)
    {
        // Good's Core reads pic as both a Sprite and a Texture2D and data as a string, and stores
        // all three in the static seen so the test can read them by reflection.
        Mod(root, "Good", "infinitemod.json", "{\"name\":\"Good\",\"author\":\"Ann\",\"description\":\"Works\"}",
            "using UnityEngine; public class Core : MonoBehaviour { public static string seen; void Start() {" +
            " var s = ModUtils.LoadResource<Sprite>(\"Good\", \"pic\"); var t = ModUtils.LoadResource<Texture2D>(\"Good\", \"pic\");" +
            " seen = s.texture.width + \" \" + t.GetPixel(1, 0) + \" \" + ModUtils.LoadResource<string>(\"Good\", \"data\"); } }");
        Directory.CreateDirectory(Path.Combine(root, "MODS", "Good", "resources"));
        File.WriteAllBytes(Path.Combine(root, "MODS", "Good", "resources", "pic.png"), Png);
        File.WriteAllText(Path.Combine(root, "MODS", "Good", "resources", "data.json"), "{\"a\":1}");
        File.WriteAllBytes(Path.Combine(root, "MODS", "Good", "icon.png"), Png);
        // Bad assigns a string to an int and so fails to compile; Old uses the older manifest
        // name; Bare is only an empty scripts folder.
        Mod(root, "Bad", "infinitemod.json", "{\"name\":\"Bad\"}", "public class Core : UnityEngine.MonoBehaviour { int x = \"no\"; }");
        Mod(root, "Old", "starseekermod.json", "{\"name\":\"Old\"}", "public class Helper { }");
        Mod(root, "Bare", null, null, null);
    }

    [Fact]
    public void ModdedStartCompilesModsRunsCoreAndListsThemInTheMenu()
    {
        using var host = new Host(null, Mods);
        // What Init does with -modded.
        var loader = new GameObject("ModLoader");
        loader.AddComponent<ModLoader>();
        // Kept across scene loads so the loader survives the switch to the Menu scene checked
        // below.
        Object.DontDestroyOnLoad(loader);
        host.Run("frames 4");

        Assert.Equal("Menu", Engine.ActiveScene);
        // Good and Old count as loaded and Bad as failed; Bare, which has no manifest, counts in
        // neither.
        Assert.Contains("2 loaded, 1 failed", File.ReadAllText(Path.Combine(host.Folder, "loader.log")));
        var core = GameObject.Find("Mods").transform.Find("Good").GetComponents<MonoBehaviour>().Single();
        Assert.Equal("Core", core.GetType().Name);
        // The expected text joins three values: the sprite texture's width of 2, pixel (1,0),
        // which is the green one, and the raw text of data.json.
        Assert.Equal("2 RGBA(0.000, 1.000, 0.000, 1.000) {\"a\":1}", (string)core.GetType().GetField("seen").GetValue(null));
        Assert.Contains("[Name] Good", host.Screen);
        Assert.Contains("[Name] Bad", host.Screen);
        var icons = Engine.Objects().Where(g => g.name == "Icon").Select(g => g.GetComponent<Image>().sprite).ToList();
        Assert.Contains(icons, s => s != null && s.texture.width == 2);
    }

    [Fact]
    public void ManifestIsMigratedAndBrokenOrMissingModsAreLogged()
    {
        using var host = new Host(null, Mods);
        string mods = Path.Combine(host.Folder, "MODS");
        // A stale old-name manifest sits next to Good's current one; after loading it is gone and
        // Good keeps its own name rather than taking "Stale".
        File.WriteAllText(Path.Combine(mods, "Good", "starseekermod.json"), "{\"name\":\"Stale\"}");
        ModLoader.LoadMods();

        Assert.False(File.Exists(Path.Combine(mods, "Old", "starseekermod.json")));
        Assert.Contains("\"autofix\": true", File.ReadAllText(Path.Combine(mods, "Old", "infinitemod.json")));
        Assert.False(File.Exists(Path.Combine(mods, "Good", "starseekermod.json")));
        Assert.Contains("\"Good\"", File.ReadAllText(Path.Combine(mods, "Good", "infinitemod.json")));
        Assert.Contains("Compilation failed", File.ReadAllText(Path.Combine(mods, "Bad", "mod.log")));
        Assert.Contains("infinitemod.json not found", File.ReadAllText(Path.Combine(mods, "Bare", "mod.log")));
        Assert.Equal(new[] { "Bad" }, ModLoader.GetFailedMods().Select(m => m.name));
        Assert.Equal(new[] { "Good", "Old" }, ModLoader.GetLoadedMods().Select(m => m.Info.name).OrderBy(n => n));

        // A second load must not add the autofix flag to Old's migrated manifest again.
        ModLoader.LoadMods();
        Assert.Single(Regex.Matches(File.ReadAllText(Path.Combine(mods, "Old", "infinitemod.json")), "autofix"));
    }
}
