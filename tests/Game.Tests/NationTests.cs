using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class NationTests
{
    static T Get<T>(string id) where T : Artifact => ArtifactManager.Instance.Get<T>(id);
    static NationManager Nations => InfiniteBox.Instance.Nations;

    /// <summary>Runs frames one at a time until the condition holds, at most max frames.</summary>
    static void Until(Host host, Func<bool> done, int max, string what)
    {
        for (int i = 0; i < max && !done(); i++) host.Run("frames 1");
        Assert.True(done(), what);
    }

    /// <summary>A human standing at the cell's centre, founding a nation there (as NationBehavior does).</summary>
    static Nation Found(int x, int y, string name)
    {
        var founder = InfiniteBox.Instance.Agents.Spawn("human", new Vector3(x + 0.5f, y + 0.5f));
        return Nations.FoundNation(founder, name);
    }

    /// <summary>A human at the position, made a member of the province.</summary>
    static Agent Member(Province province, Vector3 position)
    {
        var agent = InfiniteBox.Instance.Agents.Spawn("human", position);
        agent.province = province;
        province.addAgent(agent);
        return agent;
    }

    /// <summary>Whip trees around a cell, as Nature grows them there in time.</summary>
    internal static void PlantTrees(int x, int y)
    {
        foreach (var (dx, dy) in new[] { (3, 0), (-3, 1), (0, 3), (1, -3) })
            InfiniteBox.Instance.Trees.SpawnTree(Get<TreeArtifact>("whip"), new Vector3Int(x + dx, y + dy, 0), MapGen.MapBox.instance.tilemap, null);
    }

    [Fact]
    public void HumansChopFoundANationThatExpandsBuildsCraftsTaxesAndSplits()
    {
        using var host = new Host("World");
        host.Run("frames 2");
        PlantTrees(122, 100);
        var standing = InfiniteBox.Instance.Trees._trees.Values.ToList();
        host.Run("button spawningButton", "button humanspawn", "clickworld 122 100", "clickworld 122 100", "clickworld 122 100",
                 "button mainButton", "button time5");

        // Lumberjacks chop, gather the wood drops, and one founds a nation with two of them.
        Until(host, () => Nations.nations.Count == 1, 900, "a nation is founded");
        Assert.Contains(standing, t => !InfiniteBox.Instance.Trees._trees.ContainsValue(t));
        var nation = Nations.nations[0];
        var capital = nation.provinces[0];
        string screen = host.Screen;
        Assert.Contains($"[Name] {nation.name}\n", screen);
        Assert.Contains($"{nation.name}</color> has been founded by {nation.leader.agentName}.", screen);
        Assert.Equal("campfire", capital.campfire.Artifact.id);
        var tile = capital.claimedTiles.First();
        Assert.Equal(nation, NationGrid.Instance.GetNationAtCell(tile));
        Assert.Equal(new Color(nation.color.r, nation.color.g, nation.color.b, 0.5f), NationGrid.Instance.nationTilemap.GetColor(tile));

        // Gold in the treasury buys a grass tile (50 gold) each time the 30-day expansion cooldown
        // has run out; ten such ticks are run here at once.
        var gold = Get<ItemArtifact>("gold");
        capital.inventory.Add(gold, 500);
        for (int i = 0; i < 10; i++) capital.TickExpansion(30f);
        Until(host, () => capital.claimedTiles.Count >= 11 && capital.population.Count >= 3, 600, "ten tiles claimed, three members");

        // Buildings keep 4.5 to 6.5 units apart, so they need a wide province: the grass around the
        // capital is claimed for it at once, as years of growth would.
        var centre = capital.GetCenterTile();
        for (int x = -4; x <= 4; x++)
            for (int y = -4; y <= 4; y++)
                if (MapGen.MapBox.instance.GetBiomeAtCell(centre + new Vector3Int(x, y, 0))?.id == "grass")
                    NationGrid.Instance.ClaimTile(centre + new Vector3Int(x, y, 0), capital);

        // The planner (every 30 months) queues the era's buildings once wood is in stock; a
        // construction worker builds them, and the hut becomes the home the founder asked for.
        var founder = nation.leader;
        var builder = capital.population.First(a => a != founder && a.profession?.id != "commander");
        builder.SetProfession(Get<ProfessionArtifact>("construction_worker"));
        capital.inventory.Add(Get<ItemArtifact>("wood"), 100);
        capital.cityPlanner.RequestHome(founder);
        capital.cityPlanner.Tick(30f);
        Assert.Equal(new[] { "hut", "stonefactory" }, capital.cityPlanner.availableBuildings.Select(b => b.id));
        Assert.Contains(capital.cityPlanner.Orders, o => o.building.id == "hut" && o.requester == founder);
        Assert.Contains(capital.cityPlanner.Orders, o => o.building.id == "stonefactory");
        Until(host, () => capital.cityPlanner.buildings.Select(b => b.Artifact.id).Distinct().Count() == 2, 900, "hut and factory built");
        Assert.True(founder.blackboard.TryGet("home", out BuildingInstance home) && home.Artifact.id == "hut");

        // A factory worker crafts axes from wood at the factory (the item planner runs every 15 months).
        founder.SetProfession(Get<ProfessionArtifact>("factory_worker"));
        capital.itemPlanner.Tick(15f);
        Until(host, () => capital.inventory.GetCount(Get<ItemArtifact>("axe")) > 0, 900, "an axe crafted");

        // At the turn of the month the founder, who has a home, pays 500 of his gold in tax.
        founder.inventory.Add(gold, 700);
        int purse = founder.inventory.GetCount(gold);
        string month = Calenda.MonthName;
        Until(host, () => Calenda.MonthName != month, 120, "a month passes");
        Assert.Equal(purse - 500, founder.inventory.GetCount(gold));
        Assert.Equal($"paid 500 gold in taxes to {nation.name}", AIActivity.Get(founder));

        // Past twenty tiles a claim may go to a pioneer's new province.
        capital.inventory.Add(gold, 1500);
        for (int i = 0; i < 30 && nation.provinces.Count == 1; i++) capital.TickExpansion(30f);
        Until(host, () => nation.provinces.Count > 1, 900, "a province splits off");
        Assert.Contains($"split from {capital.name} and formed the province of", host.Screen);
        var pioneer = Assert.Single(nation.provinces[1].population);
        Assert.DoesNotContain(pioneer, capital.population);
        host.Run("button time0.5");
        Assert.DoesNotContain("Exception:", host.Output);
    }

    [Fact]
    public void TwoNationsDriftThenTheConsoleDeclaresWarCommandersMarchAndTheLoserCollapses()
    {
        using var host = new Host("World");
        host.Run("frames 2", "button nationsButton");
        Assert.True(ButtonToggles.IsActive("wars") && ButtonToggles.IsActive("rebellions"));
        // Two lands 174 cells apart on a dry line, beyond the 150 within which humans join a nation.
        PlantTrees(7, 33);
        PlantTrees(85, 189);
        host.Run("button spawningButton", "button humanspawn", "clickworld 7 33", "clickworld 7 33", "clickworld 7 33", "clickworld 7 33", "clickworld 85 189",
                 "button mainButton", "button time5");
        Until(host, () => Nations.nations.Count == 2, 900, "two nations founded");
        var a = Nations.nations.First(n => n.provinces[0].GetCenterTile().x < 40);
        var b = Nations.nations.First(n => n != a);

        // Monthly drift: same species +25, far apart eased toward 0 by 15, so relations climb 2.5 a month.
        string month = Calenda.MonthName;
        Until(host, () => Calenda.MonthName != month, 120, "a month passes");
        host.Run("button save");
        var save = JsonUtility.FromJson<MasterSaveWrapper>(File.ReadAllText(Path.Combine(host.Folder, "savegame.json")));
        var nationData = JsonUtility.FromJson<NationManagerSaveData>(save.managerPayloads.First(p => p.Contains("aiRelationships")));
        Assert.Equal(2.5f, Assert.Single(nationData.aiRelationships).relationValue);

        // The other three join. Professions are drawn at random; here the member nearest the centre
        // draws soldier, the others lumberjack. The lone soldier is made commander the next day and
        // holds the province's centre while at peace; then the others become soldiers and form up
        // behind him.
        var home = a.provinces[0];
        Until(host, () => home.population.Count >= 4, 900, "the other three join the first nation");
        var soldier = Get<ProfessionArtifact>("soldier");
        var commander = home.population.OrderBy(m => Vector3.Distance(m.position, home.GetWorldCenter())).First();
        foreach (var member in home.population) member.SetProfession(member == commander ? soldier : Get<ProfessionArtifact>("lumberjack"));
        Until(host, () => commander.profession.id == "commander" && AIActivity.Get(commander) == "Commander holding strategic position.", 600, "a commander at home");
        foreach (var member in home.population.Where(m => m != commander)) member.SetProfession(soldier);
        Until(host, () => home.population.Count(m => m != commander && Vector3.Distance(m.position, commander.position) < 4f) >= 2, 600, "soldiers formed up");

        (a.name, b.name) = ("Aland", "Bland"); // the console finds nations by name, and drawn names can match
        Consul.Execute($"declare_war {a.name} {b.name}");
        Assert.Contains($"WAR DECLARED: {a.name} war against {b.name}", host.Screen);
        Assert.True(a.IsAtWarWith(b) && b.IsAtWarWith(a));

        // At war the commander marches on the enemy with a line drawn to his target, and the
        // soldiers follow him.
        LineRenderer line = null;
        var target = b.provinces[0].GetWorldCenter();
        Until(host, () => (line = GameObject.Find("CommanderVisualizer").GetComponentInChildren<LineRenderer>()) != null
                          && line.enabled && line.GetPosition(1) == target, 30, "a march line to the enemy");
        Assert.Equal(commander.position, line.GetPosition(0));
        Assert.Equal("Leading army. Marching towards victory", AIActivity.Get(commander));
        Until(host, () => home.population.Any(m => AIActivity.Get(m) == $"Following Commander {commander.agentName} into war."), 120, "a soldier follows");

        // The lone enemy falls or is overrun, and a nation left without a living province collapses.
        Until(host, () => Nations.nations.Count == 1, 1500, "the enemy collapses");
        Assert.Contains($"{b.name}</color> has collapsed.", host.Screen);
        Assert.Empty(Nations.activeWars);
        host.Run("button time0.5");
        Assert.DoesNotContain("Exception:", host.Output);
    }

    [Fact]
    public void ExpansionTakesTheCostliestNeighbourOnlyWhenTheTreasuryPaysItInFull()
    {
        using var host = new Host("World");
        host.Run("frames 2");
        // A grass cell with sand (50000 gold) to its right and grass (50 gold) on its other sides.
        var map = MapGen.MapBox.instance;
        string Biome(int x, int y) => map.GetBiomeAtCell(new Vector3Int(x, y, 0))?.id;
        var (gx, gy) = Enumerable.Range(0, 200 * 200).Select(i => (i % 200, i / 200)).First(c =>
            Biome(c.Item1, c.Item2) == "grass" && Biome(c.Item1 + 1, c.Item2) == "sand" && Biome(c.Item1 - 1, c.Item2) == "grass"
            && Biome(c.Item1, c.Item2 + 1) == "grass" && Biome(c.Item1, c.Item2 - 1) == "grass");
        var capital = Found(gx, gy, "Aland").provinces[0];
        var gold = Get<ItemArtifact>("gold");

        // Each tick here outlasts the 30-day cooldown, which a purchase that fails does not restart.
        capital.inventory.Add(gold, 49999);
        capital.TickExpansion(30f);
        Assert.Single(capital.claimedTiles);
        Assert.Equal(49999, capital.inventory.GetCount(gold));

        capital.inventory.Add(gold, 1);
        capital.TickExpansion(30f);
        Assert.Contains(new Vector3Int(gx + 1, gy, 0), capital.claimedTiles);
        Assert.Equal(2, capital.claimedTiles.Count);
        Assert.Equal(0, capital.inventory.GetCount(gold));

        // After a claim the next one waits out the cooldown, however full the treasury.
        capital.inventory.Add(gold, 100000);
        capital.inventory.Add(Get<ItemArtifact>("wood"), 100000);
        capital.TickExpansion(29f);
        Assert.Equal(2, capital.claimedTiles.Count);
        capital.TickExpansion(1f);
        Assert.Equal(3, capital.claimedTiles.Count);
    }

    [Fact]
    public void MonthlyTaxTakesUpTo500GoldFromEachMemberWithAHomeAndAHomeIsBoughtOnce()
    {
        using var host = new Host("World");
        host.Run("frames 2");
        var nation = Found(130, 100, "Aland");
        var capital = nation.provinces[0];
        var gold = Get<ItemArtifact>("gold");
        var rich = nation.leader;
        var poor = Member(capital, rich.position);
        var homeless = Member(capital, rich.position);
        rich.blackboard.Set("home", capital.campfire);
        poor.blackboard.Set("home", capital.campfire);
        rich.inventory.Add(gold, 800);
        poor.inventory.Add(gold, 320);
        homeless.inventory.Add(gold, 900);

        ProvinceTaxes.CollectMonthlyTaxes(capital);
        Assert.Equal(300, rich.inventory.GetCount(gold));
        Assert.Equal(0, poor.inventory.GetCount(gold));
        Assert.Equal(900, homeless.inventory.GetCount(gold));
        Assert.Equal(820, capital.inventory.GetCount(gold));
        Assert.Equal("paid 320 gold in taxes to Aland", AIActivity.Get(poor));

        // At the campfire with 10 000 gold, the homeless member pays 5 000 for a home, then waits for it.
        var civ = new CivBehavior();
        homeless.inventory.Add(gold, 9100);
        homeless.position = capital.campfire.gameObject.transform.position;
        civ.ProposeIntent(homeless, 10f);
        civ.ProposeIntent(homeless, 10f);
        Assert.Equal(5000, homeless.inventory.GetCount(gold));
    }

    [Fact]
    public void AFactoryWorkerCraftsOnlyTheOrdersTheStockPaysFor()
    {
        using var host = new Host("World");
        host.Run("frames 2");
        var capital = Found(130, 100, "Aland").provinces[0];
        var factory = InfiniteBox.Instance.Buildings.SpawnBuilding(Get<BuildingArtifact>("stonefactory"), new Vector3Int(134, 100, 0), MapGen.MapBox.instance.tilemap);
        capital.cityPlanner.buildings.Add(factory);
        var (wood, axe) = (Get<ItemArtifact>("wood"), Get<ItemArtifact>("axe"));
        capital.inventory.Add(wood, 5);
        capital.inventory.Add(axe, 65); // ten short of the planner's 75: two orders, with wood for one
        capital.itemPlanner.Tick(15f);

        var worker = Member(capital, factory.gameObject.transform.position);
        var craft = new FactoryWorker();
        craft.ProposeIntent(worker, 1f);
        craft.ProposeIntent(worker, 1f);
        Assert.Equal(66, capital.inventory.GetCount(axe));
        Assert.Empty(capital.itemPlanner.Orders);
    }

    [Fact]
    public void WarsAreOnePerPairNeverOnOneselfAndTheAIDeclaresOneAtMinus85OnlyWithWarsOn()
    {
        using var host = new Host("World");
        host.Run("frames 2");
        var a = Found(7, 33, "Aland");
        var b = Found(85, 189, "Bland");
        Assert.Null(Nations.DeclareWar(a, a));
        var war = Nations.DeclareWar(a, b);
        Assert.Same(war, Nations.DeclareWar(b, a));
        Assert.Single(Nations.activeWars);
        Nations.EndWar(war);
        Assert.False(a.IsAtWarWith(b));

        // Same species far apart drift toward +10, 2.5 a month; only with the "wars" toggle on does
        // a breakdown at -85 start a war.
        var ai = new NationAI();
        ai.SetRelations(a.id, b.id, -90f);
        host.Run("button nationsButton", "button wars");
        Assert.False(ButtonToggles.IsActive("wars"));
        ai.TickAISystem(Nations);
        Assert.Equal(-87.5f, ai.GetRelations(b.id, a.id));
        Assert.Empty(Nations.activeWars);
        host.Run("button wars");
        ai.TickAISystem(Nations);
        Assert.True(a.IsAtWarWith(b));
        Assert.Contains("[DIPLOMACY] Geopolitical breakdown between Aland and Bland (-85.0 score)", host.Screen);
        ai.TickAISystem(Nations);
        Assert.Equal(-100f, ai.GetRelations(a.id, b.id));

        // A nation without a species (rebels with no leader) takes no species bias: far off, it stays at 0.
        var c = Found(130, 100, "Cland");
        c.species = null;
        ai.TickAISystem(Nations);
        Assert.Equal(0f, ai.GetRelations(a.id, c.id));
    }

    [Fact]
    public void UnrestAbove75MakesSeparatistsAtWarWithTheirLiegeOnlyWithRebellionsOn()
    {
        using var host = new Host("World");
        host.Run("frames 2");
        var liege = Found(130, 100, "Aland");
        // 30 cells from the capital a province's unrest rises 1.8 a month and falls 1.2.
        var rebel = InfiniteBox.Instance.Agents.Spawn("human", new Vector3(160.5f, 100.5f));
        var province = Nations.CreateProvince(liege, "Eastmarch", rebel);
        var ai = new NationAI();
        ai.SetProvinceUnrest(province.id, 100f);

        host.Run("button nationsButton", "button rebellions");
        Assert.False(ButtonToggles.IsActive("rebellions"));
        for (int i = 0; i < 100; i++) ai.TickAISystem(Nations);
        Assert.Single(Nations.nations);
        Assert.Equal(100f, ai.GetProvinceUnrest(province.id));

        host.Run("button rebellions");
        for (int i = 0; i < 100 && Nations.nations.Count == 1; i++) ai.TickAISystem(Nations);
        var separatists = Nations.nations[1];
        Assert.Equal("Eastmarch Separatists", separatists.name);
        Assert.Equal(new[] { province }, separatists.provinces);
        Assert.Same(separatists, province.nation);
        Assert.Same(rebel.species, separatists.species);
        Assert.Equal(0f, ai.GetProvinceUnrest(province.id));
        Assert.True(separatists.IsAtWarWith(liege));
        Assert.Contains("[REBELLION] Regional systemic collapse in Eastmarch", host.Screen);
    }

    [Fact]
    public void ACommanderOnAnUndefendedEnemyProvinceAnnexesItAndTheLandlessLoserCollapses()
    {
        using var host = new Host("World");
        host.Run("frames 2");
        var a = Found(7, 33, "Aland");
        var b = Found(85, 189, "Bland");
        var target = b.provinces[0];
        Nations.DeclareWar(a, b);
        // The enemy's only member is out of sight (15 units), the commander on the province's centre.
        b.leader.position += new Vector3(60, 0);
        b.leader.SetProfession(Get<ProfessionArtifact>("soldier"));
        var commander = Member(a.provinces[0], target.GetWorldCenter());
        commander.SetProfession(Get<ProfessionArtifact>("commander"));

        host.Run("frames 5");
        Assert.Same(b, target.nation);

        b.leader.SetProfession(Get<ProfessionArtifact>("lumberjack"));
        host.Run("frames 5");
        Assert.Same(a, target.nation);
        Assert.Contains(target, a.provinces);
        Assert.Equal(new Color(a.color.r, a.color.g, a.color.b, 0.5f), NationGrid.Instance.nationTilemap.GetColor(target.claimedTiles.First()));
        Assert.DoesNotContain(b, Nations.nations);
        Assert.Empty(Nations.activeWars);
        Assert.Contains($"annexed {target.name} from", host.Screen);
        Assert.Contains("Bland</color> has collapsed.", host.Screen);
    }
}
