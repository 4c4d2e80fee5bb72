/*
 * Tests that saving writes the world to savegame.json and that loading brings it back. World
 * flattens agents, nations with their provinces, wars, building views, trees, resource drops and
 * the date into sorted text lines, so two snapshots compare as plain strings. The first test
 * builds a world through Host buttons and world clicks and takes a snapshot. It then saves, lets
 * time change the world, loads, and checks that the snapshot and the on-screen counts match again.
 * The remaining tests cover SaveContext ids, a war rebuilt with both sides, and an agent's
 * blackboard surviving a load.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveTests
{
    /// <summary>
    /// Host command that presses the load button by its label, exactly as it stands.
    /// </summary>
    const string Load = "button Load the fucking game on this cool moduylar ass system";

    /// <summary>What a save is to bring back, a line a thing, sorted.</summary>
    static string World()
    {
        var box = InfiniteBox.Instance;
        // Each agent line holds species, position, health, baby and egg flags, province and home
        // cell. Home is null when the blackboard has no "home" entry, so an agent without a home
        // still yields a line.
        var lines = box.Agents.GetAllAgents().Select(a => $"{a.Artifact.id} {a.species?.Artifact.id} {a.position} {a.currentHealth} {a.IsBaby} {a.IsEgg} {a.province?.name} {(a.blackboard.TryGet("home", out BuildingInstance home) ? home.CellPosition : null)}").ToList();
        // One line per nation. It includes every province's claimed tiles, population count,
        // inventory items with amounts, campfire cell and planned building cells, so a loss in any
        // of these after a load changes that line.
        foreach (var n in box.Nations.nations)
            lines.Add($"{n.id} {n.name} {n.color} {n.leader.position} " + string.Join(", ", n.provinces.Select(p =>
                $"{p.id} {p.name} {string.Join(";", p.claimedTiles)} {p.population.Count} {string.Join(";", p.inventory.GetAllItems().Select(s => s.Artifact.id + s.amount))} {p.campfire?.CellPosition} {string.Join(";", p.cityPlanner.buildings.Select(b => b.CellPosition))}")));
        lines.AddRange(box.Nations.activeWars.Select(w => $"{w.warName}: {string.Join(",", w.attackers.Select(n => n.name))} / {string.Join(",", w.defenders.Select(n => n.name))}"));
        // Building views are found among the scene objects rather than read from a manager, so a
        // load must also recreate those objects at the same positions.
        lines.AddRange(Object.FindObjectsOfType<BuildingView>().Select(b => b.name + b.transform.position));
        lines.AddRange(box.Trees._trees.Values.Select(t => $"{t.Artifact.id} {t.CellPosition} {t.health} {t.currentChopper?.position}"));
        lines.AddRange(box.ResourceDrops.GetAllDrops().Select(d => d.GetItem().id));
        lines.Add(Calenda.GetFormattedDate());
        // Sorting takes the managers' enumeration order out of the comparison, and the date line
        // sorts along with the rest.
        lines.Sort();
        return string.Join("\n", lines);
    }

    /// <summary>
    /// Picks the one screen line starting with "agents ". Single throws if there is no such line or
    /// more than one.
    /// </summary>
    static string Counts(Host host) => host.Screen.Split('\n').Single(l => l.StartsWith("agents "));

    [Fact]
    public void LoadWithoutAFileDoesNothingSaveWritesTheWorldLoadBringsItBackAndItGoesOn()
    {
        using var host = new Host("World");
        host.Run("frames 2");
        var box = InfiniteBox.Instance;
        // Opens the main tab and presses load before any save has been written.
        host.Run("button mainButton", Load, "frames 3");
        Assert.Same(box, InfiniteBox.Instance); // no save file: nothing happens

        // Runs 10 frames at speed 5, pauses with time0, then places two humans, a sheep and a
        // carnis by clicking world cells.
        host.Run("button time5", "frames 10", "button time0", "button spawningButton",
            "button humanspawn", "clickworld 100 100", "clickworld 103 100", "button sheepspawn", "clickworld 104 104",
            "button carnisspawn", "clickworld 60 140", "frames 1");
        var agents = box.Agents.GetAllAgents();
        var human = agents.First(a => a.Artifact.id == "human");
        // Humania and Carnia are founded and Carnia declares war on Humania, so the save holds two
        // nations and one war.
        var humania = box.Nations.FoundNation(human, "Humania");
        box.Nations.DeclareWar(box.Nations.FoundNation(agents.First(a => a.Artifact.id == "carnis"), "Carnia"), humania);
        box.Agents.Spawn("duck", new Vector3(96, 96), false, null, true);
        box.Agents.Spawn("human", new Vector3(99, 99), true);
        var wood = ArtifactManager.Instance.Get<ItemArtifact>("wood");
        ResourceDropSpawner.Spawn(wood, new Vector3(97, 97));
        // Seven wood in the province, a planned hut that is also the human's home, and a tree with
        // the human as chopper put cross-references into the save.
        humania.provinces[0].inventory.Add(wood, 7);
        var hut = box.Buildings.SpawnBuilding(ArtifactManager.Instance.Get<BuildingArtifact>("hut"), new Vector3Int(101, 103, 0), MapGen.MapBox.instance.tilemap);
        humania.provinces[0].cityPlanner.buildings.Add(hut);
        human.blackboard.Set("home", hut);
        var tree = box.Trees._trees.Values.First();
        tree.health = 3;
        tree.currentChopper = human;
        host.Run("frames 1");
        // Snapshot, counts line and date are all taken together after one more frame.
        string saved = World(), counts = Counts(host), date = Calenda.GetFormattedDate();

        // Saves from the main tab, then runs 60 frames at speed 5 so the world drifts from the
        // snapshot before loading.
        host.Run("button mainButton", "button save", "button time5", "frames 60");
        var file = JsonUtility.FromJson<MasterSaveWrapper>(File.ReadAllText(Path.Combine(host.Folder, "savegame.json")));
        // The save lists six managers in exactly this order.
        Assert.Equal(new[] { "SpeciesManager", "AgentManager", "NationManager", "BuildingManager", "TreeManager", "ResourceDropManager" }, file.managerKeys);
        // The file stores the month from zero, so month 0 formats as "01". The result must equal
        // the date shown at save time.
        Assert.Equal(date, $"{file.month + 1:00}/{file.day:00}/{file.year:0000}");
        Assert.NotEqual(saved, World());

        host.Run(Load, "frames 1");
        Assert.Equal(saved, World());
        Assert.Equal(counts, Counts(host));
        // Six agents: the three clicked creatures, the two humans placed by clicks, the duck and
        // the human spawned in code.
        Assert.Contains("agents 6, nations 2, provinces 2, trees ", counts);

        // Thirty more frames change the world again, so the loaded world keeps running.
        host.Run("frames 30");
        Assert.NotEqual(saved, World());
        host.Run("button mainButton", "button time0.5");
    }

    [Fact]
    public void IdsHandedOutDuringALoadPassTheLoadedOnes()
    {
        // With id 5 registered as loaded, the next id handed out is 6, so a new object does not
        // reuse a loaded id. Id 5 still maps to the loaded object.
        var context = new SaveContext();
        var loaded = new object();
        context.RegisterLoadedObject(5, loaded);
        Assert.Equal(6, context.GetOrAssignId(new object()));
        Assert.Same(loaded, context.GetObject<object>(5));
    }

    [Fact]
    public void AWarComesBackWithBothSidesAndTheReplacedWorldGrowsNoTrees()
    {
        using var host = new Host("World");
        host.Run("frames 2");
        var box = InfiniteBox.Instance;
        // Three humans at (50,50), (100,100) and (150,150) become founders N0, N1 and N2 after one
        // frame.
        var founders = new[] { 50, 100, 150 }.Select(x => box.Agents.Spawn("human", new Vector3(x, x))).ToArray();
        host.Run("frames 1");
        var nations = founders.Select((a, i) => box.Nations.FoundNation(a, "N" + i)).ToArray();
        // N0 declares war on N1 and N2 joins as an attacker, giving two attackers and one
        // defender.
        box.Nations.JoinWar(nations[2], box.Nations.DeclareWar(nations[0], nations[1]), WarSide.Attacker);

        // Save and load are called directly on SaveManager rather than through the buttons.
        SaveManager.SaveGame();
        SaveManager.LoadGame();
        host.Run("frames 2");
        // InfiniteBox.Instance is read again after the load instead of reusing the earlier
        // reference.
        box = InfiniteBox.Instance;
        var war = Assert.Single(box.Nations.activeWars);
        Assert.Equal("N0 war against N1", war.warName);
        Assert.Equal(1, war.id); // its own id, not its place in the save
        Assert.Equal(new[] { "N0", "N2" }, war.attackers.Select(n => n.name).OrderBy(n => n));
        Assert.Equal("N1", war.defenders.Single().name);
        // The primary attacker must again count itself at war with the primary defender.
        Assert.True(war.primaryAttacker.IsAtWarWith(war.primaryDefender));
        // The war's sides must be the same nation objects found in the nations list.
        Assert.True(war.attackers.All(box.Nations.nations.Contains) && box.Nations.nations.Contains(war.defenders.Single()));

        host.Run("button mainButton", "button time5", "frames 10", "button time0.5"); // saved on day 1, before the trees
        Assert.Empty(box.Trees._trees);
    }

    [Fact]
    public void AnAgentsBlackboardComesBackWithALoad()
    {
        using var host = new Host("World");
        host.Run("frames 1");
        var mother = InfiniteBox.Instance.Agents.Spawn("human", new Vector3(100.5f, 115.5f));
        host.Run("frames 1");
        // Pregnancy is a blackboard flag plus fractional months, and both must come back.
        mother.blackboard.Set("isPregnant", true);
        mother.PregnancyMonths = 1.5f;

        SaveManager.SaveGame();
        SaveManager.LoadGame();
        host.Run("frames 2");
        // The load must leave exactly one agent, so the mother is replaced rather than duplicated.
        var loaded = Assert.Single(InfiniteBox.Instance.Agents.GetAllAgents());
        Assert.True(loaded.IsPregnant);
        Assert.Equal(1.5f, loaded.PregnancyMonths);
    }
}
