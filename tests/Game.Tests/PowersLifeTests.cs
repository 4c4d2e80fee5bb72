/*
 * Drives a World scene through the host's button, click and frame commands and through direct
 * calls on agents, behaviours and the calendar. The tests cover god powers, agent life, illness,
 * species traits and how the AI chooses an intent. Paused spawns agents at cell centres with the
 * time scale at 0 so they stay put, and tests that change the scale set it back to 1 at the end.
 * Agents, Kind and At read the live agent list; At compares an agent's position with a cell
 * centre.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PowersLifeTests
{
    /// <summary>
    /// Evaluated on every use, so counts taken before and after an action see what was spawned or
    /// removed.
    /// </summary>
    static List<Agent> Agents => InfiniteBox.Instance.Agents.GetAllAgents();
    /// <summary>
    /// The first agent of that kind, or null; it is used only for kinds spawned once.
    /// </summary>
    static Agent Kind(string id) => Agents.FirstOrDefault(a => a.Artifact.id == id);
    /// <summary>
    /// A cell's centre is (x+0.5, y+0.5), and the cast drops z, so At(a, 100, 53) holds for an
    /// agent at (100.5, 53.5, z).
    /// </summary>
    static bool At(Agent a, int x, int y) => (Vector2)a.position == new Vector2(x + 0.5f, y + 0.5f);

    [Fact]
    public void PowersSummonEraseInfectAndDeclareWarAndThePanelClosesOrOpensTheBrushes()
    {
        using var host = new Host("World");
        // Trees grow while humans and carnis, far apart, each found a nation.
        host.Run("frames 2");
        NationTests.PlantTrees(100, 115);
        NationTests.PlantTrees(20, 60);
        host.Run("button spawningButton", "button humanspawn", "clickworld 100 115", "clickworld 101 115",
                 "button carnisspawn", "clickworld 20 60", "clickworld 21 60", "button mainButton", "button time5");
        var nations = InfiniteBox.Instance.Nations.nations;
        // Up to 50 rounds of ten frames, stopping as soon as both nations exist.
        for (int i = 0; i < 50 && nations.Count < 2; i++) host.Run("frames 10");
        Assert.Equal(2, nations.Count);

        // Paused, so what is summoned stays on its cell.
        host.Run("button time0", "button spawningButton");
        var kinds = new[] { "human", "peanut", "carnis", "sheep", "chunkyjesus", "rabbit", "duck" };
        // The seven kinds go two cells apart on row 53: human at x 100, peanut 102, carnis 104,
        // sheep 106, chunkyjesus 108, rabbit 110 and duck 112.
        for (int i = 0; i < kinds.Length; i++) host.Run($"button {kinds[i]}spawn", $"clickworld {100 + 2 * i}.5 53.5");
        host.Run("frames 1");
        for (int i = 0; i < kinds.Length; i++)
            Assert.Contains(Agents, a => a.Artifact.id == kinds[i] && At(a, 100 + 2 * i, 53));

        // The mob eraser, held, takes the human, the peanut and the carnis within two cells of 102,53.
        int before = Agents.Count;
        host.Run("button disastersButton", "button agenteraser", "clickworld 102.5 53.5", "hold 0", "frames 10", "release 0", "frames 1");
        // An eraser at x 102 with a two-cell reach covers x 100 to 104, so it takes exactly the
        // human, the peanut and the carnis.
        Assert.Equal(before - 3, Agents.Count);
        Assert.DoesNotContain(Agents, a => a.position.y == 53.5f && a.position.x < 105);

        var trees = InfiniteBox.Instance.Trees._trees;
        var tree = trees.Keys.First();
        // Counts trees within squared distance 4 (two cells) of the first tree, including that
        // tree; the held eraser must remove exactly these.
        int near = trees.Keys.Count(c => (c - tree).sqrMagnitude <= 4);
        int treeCount = trees.Count;
        host.Run("button treeeraser", $"clickworld {tree.x}.5 {tree.y}.5", "hold 0", "frames 10", "release 0", "frames 1");
        Assert.False(trees.ContainsKey(tree));
        Assert.Equal(treeCount - near, trees.Count);

        // Necrosis on the sheep (a carrier), Chonk (immune) and a human; a human three cells off
        // catches it once time runs.
        host.Run("button spawningButton", "button humanspawn", "clickworld 106.5 54.5", "clickworld 106.5 56.5", "frames 1");
        // The first human stands one cell above the sheep at 106,53 and the second three cells
        // above it, so only the first is in the click's reach.
        var sick = Agents.First(a => At(a, 106, 54));
        var other = Agents.First(a => At(a, 106, 56));
        host.Run("button disastersButton", "button necrosis", "clickworld 106.5 53.5", "frames 1");
        Assert.True(Kind("sheep").HasIllness("necrotic_plague") && sick.HasIllness("necrotic_plague"));
        Assert.False(other.HasIllness("necrotic_plague") || Kind("chunkyjesus").HasIllness("necrotic_plague"));
        host.Run("button mainButton", "button time1");
        // Up to sixty frames at time scale 1, stopping once the far human is infected.
        for (int i = 0; i < 6 && !other.HasIllness("necrotic_plague"); i++) host.Run("frames 10");
        host.Run("button time0");
        Assert.True(other.HasIllness("necrotic_plague"));
        Assert.True(sick.currentHealth < 50);
        // The sheep, a carrier, keeps its health of 10 while the infected human drops below 50.
        Assert.Equal(10, Kind("sheep").currentHealth);

        // Whisper of War: one nation's land, then the other's; land of no nation between ends the pick.
        // Each nation holds one tile yet, under its campfire, so each click on it also opens the
        // building window, closed before going on.
        Vector3Int a = nations[0].provinces[0].GetCenterTile(), b = nations[1].provinces[0].GetCenterTile();
        // The first click picks nation A. A click five cells east, on land of no nation, ends the
        // pick. A's tile is then clicked again to start over, so no war exists yet.
        host.Run("button nationsButton", "button whisper", $"clickworld {a.x}.5 {a.y}.5", "button Close", $"clickworld {a.x + 5}.5 {a.y}.5",
                 $"clickworld {a.x}.5 {a.y}.5", "button Close", "frames 1");
        Assert.Empty(InfiniteBox.Instance.Nations.activeWars);
        host.Run($"clickworld {b.x}.5 {b.y}.5", "button Close", "frames 1");
        // A is the attacker and B the defender, in the order they were picked.
        var war = Assert.Single(InfiniteBox.Instance.Nations.activeWars);
        Assert.True(war.attackers.Contains(nations[0]) && war.defenders.Contains(nations[1]));
        Assert.Contains("[GodPowerName] Whisper of War", host.Screen);

        // The panel's close clears the power; its brush button opens the brushes window.
        host.Run("button GodPowerClose", "frames 1");
        Assert.Null(GodpowersManager.Instance._activeGodpower);
        // The eraser is reselected before the brush button so that a power is active while the
        // brushes window is open.
        host.Run("button disastersButton", "button agenteraser", "button GodPowerBrush", "button Brush4");
        Assert.True(Windows.Instance.IsOpen("brushes"));
        Assert.Equal(4, GodpowersManager.Instance.currentBrushSize);
        host.Run("button Brush2", "button Close", "button mainButton", "button time0.5");
        // After Brush2 and Close, the eraser chosen before opening the brushes is still the active
        // power.
        Assert.True(GodpowersManager.Instance.IsActive("godpower_kill_agents"));
    }

    [Fact]
    public void AgentsLiveAtSpeedWanderSleepEatMateHatchFightAndFollowChonk()
    {
        using var host = new Host("World");
        host.Run("frames 2", "button spawningButton", "button humanspawn");
        NationTests.PlantTrees(101, 115); // wood for a nation, at whose campfire the humans sleep
        foreach (var (x, y) in new[] { (100, 115), (101, 115), (102, 115), (100, 116), (101, 116), (102, 116) }) host.Run($"clickworld {x}.5 {y}.5");
        (Agents[0].gender, Agents[1].gender) = (Gender.Female, Gender.Male); // genders are drawn at random: one couple at least
        host.Run("button sheepspawn", "clickworld 110.5 118.5", "clickworld 111.5 118.5", "clickworld 111.5 119.5",
                 "button duckspawn", "clickworld 120.5 118.5", "clickworld 121.5 118.5", "clickworld 121.5 119.5",
                 "button peanutspawn", "clickworld 60.5 53.5", "button rabbitspawn", "clickworld 62.5 53.5", "clickworld 63.5 53.5",
                 "key F12", "gui CONSOLE", "type set_speed 300", "gui SEND", "key F12");
        var seen = new HashSet<string>();
        var everyone = new HashSet<Agent>();
        // A hundred rounds of two frames at the raised speed. Each round records every agent's
        // activity, with an egg or baby suffix, and its emotion. everyone keeps agents that are
        // later removed.
        for (int i = 0; i < 100; i++)
        {
            host.Run("frames 2");
            foreach (var a in Agents)
            {
                everyone.Add(a);
                // For example, an unhatched peanut doing nothing is recorded as "peanut egg:
                // idle".
                seen.Add($"{a.Artifact.id}{(a.IsEgg ? " egg" : a.IsBaby ? " baby" : "")}: {AIActivity.Get(a)}");
                seen.Add($"{a.Artifact.id} feels {a.emotion.CurrentEmotion}");
            }
        }
        foreach (var kind in new[] { "sheep", "duck" }) Assert.Contains(seen, s => s.StartsWith(kind + ": sleeping ("));
        foreach (var line in new[] { "sheep: wandering aimlessly", "sheep: sticking with the flock", "sheep: eating", "duck: Waddling idly",
                                     "duck: eating", "human: heading to sleep location", "peanut egg: idle", "peanut baby: hatched" })
            Assert.Contains(line, seen);
        Assert.True(seen.Count(s => s.StartsWith("human feels")) >= 2);
        // Some hatched or born agent names a parent that lists it among its children, so at least
        // one birth took place.
        Assert.Contains(everyone, a => !a.IsEgg && a.blackboard.TryGet("parent", out Agent p) && p.children.Contains(a));
        // Every rabbit that was ever seen died with a peanut as its last attacker.
        Assert.All(everyone.Where(a => a.Artifact.id == "rabbit"), a => Assert.True(a.IsDead && a.lastAttacker.Artifact.id == "peanut"));
        Assert.DoesNotContain(Agents, a => a.Artifact.id == "rabbit");

        // Chonk, at normal speed, draws everyone within 60 into its circle.
        host.Run("button mainButton", "button time0.5", "button spawningButton", "button chunkyjesusspawn");
        // The first of twenty cells east of 101.5,115.5 with no collider at that point.
        var free = Enumerable.Range(0, 20).Select(i => new Vector2(101.5f + i, 115.5f)).First(p => Physics2D.OverlapPointAll(p).Length == 0); // a click on an agent or building summons nothing
        host.Run($"clickworld {free.x} {free.y}", "frames 6");
        var chonk = Kind("chunkyjesus");
        // Only agents inside 59 units are checked, below the 60 the comment gives, and eggs are
        // left out.
        Assert.All(Agents.Where(a => a != chonk && !a.IsEgg && (a.position - chonk.position).magnitude < 59),
                   a => Assert.True(a.blackboard.TryGet("jesus", out Agent j) && j == chonk));
        Assert.Contains(Agents, a => AIActivity.Get(a) == "forming holy circle");
        // Restores the time scale raised by set_speed for the tests that follow.
        Calenda.SetTimeScale(1);
    }

    /// <summary>
    /// Always proposes Play at a priority the test sets, so ordering among behaviours can be
    /// controlled.
    /// </summary>
    class Fixed : AIBehavior
    {
        public float priority;
        public override AIIntent? ProposeIntent(Agent agent, float dt) => new AIIntent { type = AIIntentType.Play, priority = priority };
    }

    /// <summary>
    /// A CoreBehavior proposing Relax at priority 5, equal to Fixed's 5, to test how a tie with the
    /// core is resolved.
    /// </summary>
    class FixedCore : CoreBehavior
    {
        public override AIIntent? ProposeIntent(Agent agent, float dt) => new AIIntent { type = AIIntentType.Relax, priority = 5 };
    }

    /// <summary>A paused world with agents of these kinds at these cells, in the agent list and its grid.</summary>
    static Host Paused(params (string kind, int x, int y)[] agents)
    {
        var host = new Host("World");
        host.Run("frames 1");
        Calenda.SetTimeScale(0);
        foreach (var (kind, x, y) in agents) InfiniteBox.Instance.Agents.Spawn(kind, new Vector3(x + 0.5f, y + 0.5f));
        // The two frames let the spawned agents register in the agent list and grid before the
        // test uses them.
        host.Run("frames 2");
        return host;
    }

    [Fact]
    public void TheHighestPriorityIntentWinsTiesGoToTheCoreThenTheEarlierAndTheCoreLaddersNeeds()
    {
        using var host = Paused(("human", 100, 115), ("human", 102, 115));
        var agent = Agents[0];
        // Builds a fresh controller over the given behaviours, ticks it once and reads the intent
        // it wrote to the blackboard.
        AIIntent Chosen(params AIBehavior[] behaviors)
        {
            new AIController(agent, behaviors.ToList()).Tick(0.1f);
            agent.blackboard.TryGet("intent", out AIIntent intent);
            return intent;
        }
        var low = new Fixed { priority = 3 }; var first = new Fixed { priority = 5 }; var second = new Fixed { priority = 5 };
        // Of two behaviours at priority 5 the earlier in the list wins; original is the behaviour
        // passed in, not the per-agent copy.
        Assert.Same(first, Chosen(low, first, second).sourceBehavior.original);
        Assert.Same(second, Chosen(low, second, first).sourceBehavior.original);
        // The core wins a tie even when listed last, and its intent carries no source behaviour.
        var core = Chosen(first, new FixedCore());
        Assert.Equal(AIIntentType.Relax, core.type);
        Assert.Null(core.sourceBehavior);
        Assert.Equal(AIIntentType.None, Chosen().type);

        // Sleep over relaxing over talking (to the agent within 4) over wandering.
        var needs = agent.needs;
        (needs.fatigue, needs.stress, needs.boredom) = (85, 65, 45);
        var ladder = new List<(AIIntentType, float)>();
        for (int i = 0; i < 4; i++)
        {
            var intent = new CoreBehavior().ProposeIntent(agent, 0.1f).Value;
            ladder.Add((intent.type, intent.priority));
            // The talk target is the other human, two cells away and so within 4.
            if (intent.type == AIIntentType.Talk) Assert.Same(Agents[1], intent.targetAgent);
            (needs.fatigue, needs.stress, needs.boredom) = i switch { 0 => (0, 65, 45), 1 => (0, 0, 45), _ => (0, 0, 0) };
        }
        Assert.Equal(new[] { (AIIntentType.Sleep, 10f), (AIIntentType.Relax, 8f), (AIIntentType.Talk, 7f), (AIIntentType.Wander, 1f) }, ladder);
        // A wanderer with no target yet picks one near itself.
        agent.blackboard.Remove("wanderTarget");
        // With no wanderTarget on the blackboard, executing Wander sets one within 5 of the agent.
        AIActionExecutor.Execute(agent, new AIIntent { type = AIIntentType.Wander }, 0.1f);
        Assert.True(agent.blackboard.TryGet("wanderTarget", out Vector3 roam) && (roam - agent.position).magnitude < 5);

        // Each agent runs its own copy of its kind's behaviours: side by side, each human struck by
        // another sheep keeps its own attacker as its target.
        var strikers = new[] { 114, 116 }.Select(y => InfiniteBox.Instance.Agents.Spawn("sheep", new Vector3(101.5f, y + 0.5f))).ToList();
        for (int i = 0; i < 2; i++) Agents[i].lastAttacker = strikers[i];
        Calenda.SetTimeScale(1);
        // The order 0, 1, 0 checks that agent 1's tick does not overwrite agent 0's attack target.
        foreach (var i in new[] { 0, 1, 0 }) Agents[i].Tick(0.1f);
        for (int i = 0; i < 2; i++) Assert.Same(strikers[i], Agents[i].blackboard.TryGet("intent", out AIIntent attack) ? attack.targetAgent : null);
        // A striker that runs beyond the disengage range is let go.
        strikers[0].position.x += 20;
        Agents[0].Tick(0.1f);
        Assert.True(Agents[0].blackboard.TryGet("intent", out AIIntent after) && after.type != AIIntentType.Attack);
    }

    [Fact]
    public void MothersGiveBirthEggsHatchBabiesGrowUpToAJobAndTheOldOrWoundedDie()
    {
        using var host = Paused(("human", 100, 115), ("human", 100, 115), ("peanut", 60, 53), ("human", 102, 115));
        var (mother, father) = (Agents[0], Agents[1]);
        mother.gender = Gender.Female; father.gender = Gender.Male;
        // Both partners get lust 30, and one proposal from the mother makes her pregnant.
        mother.needs.lust = father.needs.lust = 30;
        new ReproduceBehavior().ProposeIntent(mother, 0.1f);
        Assert.True(mother.IsPregnant);
        // Another man nearby does not take the pregnant mother for a mate.
        Agents[3].gender = Gender.Male;
        // Lust is reset so that only the pregnancy stops the second man from mating.
        mother.needs.lust = 30;
        Assert.Null(new ReproduceBehavior().ProposeIntent(Agents[3], 0.1f));
        // No child after 29 days; the thirtieth brings one, and the frame lets the birth register.
        for (int day = 0; day < 29; day++) mother.AdvanceOneDay();
        host.Run("frames 1");
        Assert.Empty(mother.children);
        mother.AdvanceOneDay();
        host.Run("frames 1");
        var baby = Assert.Single(mother.children);
        Assert.True(baby.IsBaby && !mother.IsPregnant && baby.Artifact.id == "human" && Agents.Contains(baby));
        Assert.True(baby.blackboard.TryGet("parent", out Agent parent) && parent == mother);

        // A peanut spawned as an egg of the existing peanut; after 134 days it is still an egg and
        // two more days hatch it.
        var egg = InfiniteBox.Instance.Agents.Spawn("peanut", Agents[2].position, false, Agents[2], true);
        for (int day = 0; day < 134; day++) egg.AdvanceOneDay();
        Assert.True(egg.IsEgg);
        egg.AdvanceOneDay(); egg.AdvanceOneDay(); // nine months at 2/30 a day, in floats
        // A newly hatched baby starts at 50 health.
        Assert.True(egg.IsBaby && !egg.IsEgg && egg.currentHealth == 50);

        // The baby, in a province, grows up at ten (humans) to a job whose behaviours it then runs.
        baby.province = InfiniteBox.Instance.Nations.FoundNation(Agents[3], "Aland").provinces[0];
        int days = 0;
        // The seed is reset before every day so the profession drawn at growing up is one with
        // behaviours; the loop is capped at 1300 days.
        for (; baby.IsBaby && days < 1300; days++) { UnityEngine.Random.InitState(5); baby.AdvanceOneDay(); } // a job with behaviours
        Assert.InRange(days, 10 * 120 - 1, 10 * 120 + 1); // a year of 120 days, in floats
        Assert.NotEmpty(baby.profession.behaviors);
        // Reads the controller's private behaviour list; every behaviour of the new profession
        // must appear there as the original of a copy.
        var controller = typeof(Agent).GetField("_aiController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(baby);
        var behaviors = (List<AIBehavior>)typeof(AIController).GetField("_behaviors", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(controller);
        Assert.All(baby.profession.behaviors, b => Assert.Contains(b, behaviors.Select(x => x.original)));

        // Old age: no death before forty, certain death by ninety.
        while (!father.IsDead && father.Age < 95) father.AdvanceOneDay();
        Assert.True(father.IsDead && father.Age >= 40 && father.Age < 90);
        mother.currentHealth = 0;
        // Health 0 marks the agent dead on its next tick, and the following frame removes it from
        // the list.
        mother.Tick(0.1f);
        host.Run("frames 1");
        Assert.True(mother.IsDead);
        Assert.DoesNotContain(mother, Agents);
        Assert.DoesNotContain(father, Agents);
        Calenda.SetTimeScale(1);
    }

    [Fact]
    public void NecrosisHarmsTheInfectedSparesCarriersAndImmuneAndSpreadsOnlyWithinRange()
    {
        // The near human is three cells from the sick one and the far human ten cells away.
        using var host = Paused(("human", 100, 115), ("human", 103, 115), ("human", 110, 115), ("sheep", 101, 115), ("duck", 102, 115));
        var (sick, near, far, sheep, duck) = (Agents[0], Agents[1], Agents[2], Agents[3], Agents[4]);
        foreach (var a in new[] { sick, sheep, duck }) a.Infect("necrotic_plague");
        Assert.True(sick.HasIllness("necrotic_plague") && sheep.HasIllness("necrotic_plague"));
        // The duck cannot be infected, while the sheep is infected but takes no harm.
        Assert.False(duck.HasIllness("necrotic_plague"));
        // Infection turns attack damage from the uninfected 5 to -5.
        Assert.Equal(-5, sick.stats.GetInt("attack_damage"));
        Assert.Equal(5, near.stats.GetInt("attack_damage"));

        // Up to five one-second illness updates, stopping as soon as the near human is infected.
        for (int i = 0; i < 5 && !near.HasIllness("necrotic_plague"); i++) sick.UpdateIllnessLogic(1f);
        Assert.True(near.HasIllness("necrotic_plague"));
        Assert.False(far.HasIllness("necrotic_plague"));
        Assert.True(sick.currentHealth < 50);
        sheep.UpdateIllnessLogic(1f);
        Assert.Equal(10, sheep.currentHealth);

        // Frames shorter than the decision interval: a second of them raises hunger by 0.1.
        Calenda.SetTimeScale(1);
        far.needs.hunger = 0;
        // Sixty ticks of 1/60 s add up to one second; the range allows float error around the 0.1
        // rise.
        for (int i = 0; i < 60; i++) far.Tick(1 / 60f);
        Assert.InRange(far.needs.hunger, 0.09f, 0.1001f);
    }

    [Fact]
    public void OfTwoOpposedSpeciesTraitsOneStaysAndSexDropsAnEggCount()
    {
        using var host = Paused(("human", 100, 115));
        var both = new Species(new SpeciesBuilder("both").AddTrait("hivemind").AddTrait("freethinker").Build());
        // Of the two opposed traits, the one added first is kept.
        Assert.Equal(new[] { "hivemind" }, both.traits.Select(t => t.id));

        var species = Agents[0].species;
        species.AddTrait(ArtifactManager.Instance.Get<SpeciesTraitArtifact>("egg_low"));
        species.AddTrait(ArtifactManager.Instance.Get<SpeciesTraitArtifact>("sex"));
        // Adding sex after egg_low removes egg_low.
        Assert.True(species.HasTrait("sex") && !species.HasTrait("egg_low"));
        Calenda.SetTimeScale(1);
    }
}
