/*
 * Checks tooltips and windows for territory, buildings and agents by moving the mouse and
 * clicking, plus component-level cases set up directly or through reflection. Over finds a screen
 * point above exactly one chosen collider, so a hover cannot land on a neighbour. Spawn gives
 * later tests one human at a known spot.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class InspectTests
{
    /// <summary>A `mouse` line to a point near one of the centers over the given collider and no other
    /// (the territory aside).</summary>
    static string Over(Collider2D only, params Vector3[] centers)
    {
        // Five offsets per axis give a 5x5 grid of candidate points around each center, with the
        // center itself tried first.
        var steps = new[] { 0f, 0.45f, -0.45f, 0.9f, -0.9f };
        var territory = NationGrid.Instance.nationTilemap.GetComponent<Collider2D>();
        // A point is taken only if the colliders under it, with the territory ignored unless it is
        // the target, are exactly the target collider.
        var spot = centers.SelectMany(c => steps.SelectMany(x => steps.Select(y => (Vector3?)(c + new Vector3(x, y)))))
            .FirstOrDefault(p => Physics2D.OverlapPointAll(p.Value).Where(c => c != territory || only == territory).SequenceEqual(new[] { only }));
        // Null means no free point was found; the agent search uses this to skip crowded agents.
        if (spot == null) return null;
        var s = Camera.main.WorldToScreenPoint(spot.Value);
        return $"mouse {s.x} {s.y}";
    }

    [Fact]
    public void HoveringAndClickingAgentsBuildingsAndTerritoryShowTooltipsAndWindows()
    {
        using var host = new Host("World");
        host.Run("frames 2", "button spawningButton", "button humanspawn");
        // Nine clicks on a 3x3 grid four units apart around (100, 100) give enough people for a
        // nation to be founded.
        foreach (var x in new[] { 96, 100, 104 }) foreach (var y in new[] { 96, 100, 104 }) host.Run($"clickworld {x} {y}");
        host.Run("button GodPowerClose", "button mainButton", "button time5", "scroll -100");
        var box = InfiniteBox.Instance;
        // Runs up to 200 batches of 30 frames, stopping as soon as a nation exists.
        for (int i = 0; i < 200 && box.Nations.nations.Count == 0; i++) host.Run("frames 30");
        var nation = box.Nations.nations[0];
        Assert.Contains($"{nation.name}</color> has been founded by", host.Screen);

        // Zoomed out, the territory shows and the buildings hide: hovering the capital's campfire
        // shows the nation, a click opens its window.
        var fire = Camera.main.WorldToScreenPoint(nation.provinces[0].campfire.gameObject.transform.position);
        string territory = $"mouse {fire.x} {fire.y}";
        host.Run("button time0", "button mainButton", "frames 60", territory, "frames 2");
        Assert.Contains($"[SpecialTitle] {nation.name}", host.Screen);
        Assert.Contains("[Name] Population", host.Screen);
        // Moving the mouse to a corner and waiting hides the nation tooltip, which shows it
        // follows the hover.
        host.Run("mouse 0 0", "frames 30");
        Assert.DoesNotContain($"[SpecialTitle] {nation.name}", host.Screen);
        host.Run(territory, "click", "frames 2");
        Assert.Contains($"[nationName] {nation.name}", host.Screen);
        host.Run("button ProvinceButton(Clone)", "frames 2");
        Assert.Contains($"[provinceName] {nation.provinces[0].name}", host.Screen);
        // Scrolling back in makes buildings visible again for the next part.
        host.Run("button Close", "scroll 100", "frames 120");

        // Zoomed in: a building's tooltip and window.
        var building = UnityEngine.Object.FindObjectOfType<BuildingView>();
        Camera.main.GetComponent<Playa>().SetTargetPosition(building.transform.position + new Vector3(0, 0, -410));
        host.Run("frames 120");
        host.Run(Over(building.GetComponent<Collider2D>(), building.transform.position), "frames 2");
        Assert.Contains("[TooltipTitle] " + building.building.Artifact.displayName, host.Screen);
        host.Run("click", "frames 2");
        Assert.Contains("[BuildingName] " + building.building.Artifact.displayName, host.Screen);
        host.Run("button Close");

        // An agent: tooltip, quick menu, then its window with traits, name and species.
        var (agent, line) = UnityEngine.Object.FindObjectsOfType<AgentView>()
            .Select(v => (v.agent, Over(v.GetComponent<Collider2D>(), v.transform.position))).First(t => t.Item2 != null);
        host.Run(line, "frames 2");
        Assert.Contains($"[SpecialTitle] {agent.agentName}", host.Screen);
        host.Run("click", "frames 2");
        Assert.Contains($"[AgentName] {agent.agentName}", host.Screen);
        host.Run("button OpenAgent", "frames 2");
        Assert.Contains($"[agentName] {agent.agentName}", host.Screen);
        Assert.Contains($"[Members] {agent.species.members.Count}", host.Screen);
        // The trait button adds megahealth and a second press removes it; typing into the name
        // field renames the agent at once.
        host.Run("button megahealth", "frames 2");
        Assert.True(agent.HasTrait("megahealth"));
        host.Run("button megahealth", "button NameField", "type Bob", "frames 2");
        Assert.False(agent.HasTrait("megahealth"));
        Assert.Equal("Bob", agent.agentName);
        Assert.Contains("[Date] " + Calenda.GetFormattedDate(), host.Screen);
        host.Run("button Close", "button mainButton", "button time0.5");
    }

    [Fact]
    public void ABuildingWithoutItsSpriteStillGetsItsTooltip()
    {
        using var host = new Host("World");
        host.Run("frames 1");
        // An artifact built from an id and display name alone has no sprite, yet spawning still
        // sets the tooltip title.
        var shed = new BuildingArtifact("shed") { displayName = "Shed" };
        var building = InfiniteBox.Instance.Buildings.SpawnBuilding(shed, new Vector3Int(100, 100, 0), MapGen.MapBox.instance.tilemap);
        Assert.Equal("Shed", building.gameObject.GetComponent<SpecialTooltipTarget>().title);
    }

    [Fact]
    public void TheCalendarUiEnabledBeforeTheCalendarWakesWaitsForIt()
    {
        // A null scene starts no scene, so the CalendaUI made here is the only one.
        using var host = new Host(null);
        typeof(Calenda).GetProperty("Instance").SetValue(null, null); // a new process has no calendar yet
        var ui = new GameObject("CalendaUI");
        ui.SetActive(false);
        var calendarUi = ui.AddComponent<CalendaUI>();
        // The private dateText field is set through reflection because enabling the object without
        // it would not exercise the text path.
        typeof(CalendaUI).GetField("dateText", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(calendarUi, ui.AddComponent<TMPro.TextMeshProUGUI>());
        ui.SetActive(true);
        // Host captures the console, so any exception logged while the UI waits for a missing
        // calendar would show here.
        Assert.DoesNotContain("Exception", host.Output);
    }

    /// <summary>
    /// One frame before and after spawning lets the scene and the new agent finish setting up.
    /// </summary>
    static Agent Spawn(Host host)
    {
        host.Run("frames 1");
        var agent = InfiniteBox.Instance.Agents.Spawn("human", new Vector3(100, 100));
        host.Run("frames 1");
        return agent;
    }

    [Fact]
    public void TraitButtonsToggleTraitsAndATraitDropsItsOpposite()
    {
        using var host = new Host("World");
        var agent = Spawn(host);
        UnityEngine.Object.FindObjectOfType<AgentQuickMenu>().SetAgent(agent);
        host.Run("button OpenAgent", "frames 1");
        int health = agent.stats.GetInt("health");
        host.Run("button megahealth");
        // Megahealth adds 10000 to health and removing it takes the same amount away.
        Assert.Equal(health + 10000, agent.stats.GetInt("health"));
        host.Run("button megahealth");
        Assert.Equal(health, agent.stats.GetInt("health"));

        var species = agent.species;
        // Giving the species egg removes its opposite, sex, both from the species and from its
        // artifact's trait list.
        host.Run("button egg");
        Assert.True(species.HasTrait("egg"));
        Assert.False(species.HasTrait("sex"));
        Assert.DoesNotContain("sex", species.Artifact.traitIds);
        host.Run("button egg");
        Assert.False(species.HasTrait("egg"));
        Windows.Instance.CloseAll();
    }

    [Fact]
    public void AProvinceButtonSwapsTheNationWindowForTheProvinceOneAndTheQuickMenuHandsOverItsAgent()
    {
        using var host = new Host("World");
        var agent = Spawn(host);
        var nation = InfiniteBox.Instance.Nations.FoundNation(agent, "Testia");
        Windows.Instance.Show("nation");
        NationWindow.Instance.SetNation(nation);
        // The province button closes the nation window, so only the province window stays open,
        // and Globals.IsActive stays false while any window is open.
        host.Run("frames 1", "button ProvinceButton(Clone)", "frames 1");
        Assert.Equal(new[] { "province" }, Windows.Instance.openWindows.Select(w => w.id));
        Assert.False(Globals.IsActive);
        Assert.Contains("[provinceName] Testia Heartland", host.Screen);

        // SetAgent stores the agent as SelectedAgent; OpenAgent hands it to the agent window and
        // clears the selection.
        UnityEngine.Object.FindObjectOfType<AgentQuickMenu>().SetAgent(agent);
        Assert.Same(agent, AgentQuickMenu.SelectedAgent);
        host.Run("button OpenAgent", "frames 1");
        Assert.Null(AgentQuickMenu.SelectedAgent);
        Assert.True(Windows.Instance.IsOpen("agent"));
        Assert.Contains("[agentName] " + agent.agentName, host.Screen);
        // The agent is its species' only member, so Members reads 1.
        Assert.Contains("[Members] 1", host.Screen);
        Windows.Instance.CloseAll();
        Assert.True(Globals.IsActive);
    }
}
