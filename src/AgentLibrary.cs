/*
 * Registers the agent types with the shared ArtifactManager. Each type comes from a fluent
 * AgentBuilder chain that sets a display name, numeric stats keyed by string and a sprite loaded
 * from Resources. The chain also sets size, species, name-template and emotion ids, plus a list of
 * behaviors. Build() ends each chain, and the result is registered as an AgentArtifact. Every
 * behavior is a fresh instance configured by an object initialiser, and each one carries its own
 * AdultOnly flag.
 */
using UnityEngine;

public class AgentLibrary : ArtifactLibrary
{
    /// <summary>
    /// Priority 50 is the same as BehaviorLibrary and above the trait, building and biome libraries
    /// (20, 30, 40). How the value orders registration is decided by the ArtifactLibrary base.
    /// </summary>
    public override int Priority => 50;

    public override void Register()
    {
        // The manager singleton is fetched once. Each Register<AgentArtifact> call adds one agent
        // type, identified by the string given to AgentBuilder.
        var ARManager = ArtifactManager.Instance;

        // Human carries the fullest behavior set: core, reproduce and wander, plus lumberjack,
        // nation, civ, resource gathering and combat. Detection ranges run from 6 for reproduction
        // to 40 for the others, and only core and wander have AdultOnly false.
        ARManager.Register<AgentArtifact>(new AgentBuilder("human")
            .SetName("Human")
            .SetStat("health", 50)
            .SetStat("speed", 2f)
            .SetStat("vision_range", 5f)
            .SetStat("attack_range", 1.1f)
            .SetStat("attack_damage", 5)
            .SetSprite(Resources.Load<Sprite>("agents/human/human"))
            .SetSizeID("human_size")
            .SetSpeciesID("human_species")
            .SetNameTemplate("human_names")
            .SetEmotionID("human_emotions")
            .AddBehavior(new CoreBehavior
            {
                AdultOnly = false
            })
            .AddBehavior(new ReproduceBehavior
            {
                detectionRange = 6f,
                AdultOnly = true
            })
            .AddBehavior(new WanderBehavior
            {
                roamRadius = 5f,
                AdultOnly = false,
            })
            .AddBehavior(new LumberjackBehavior
            {
                detectionRange = 40f,
                AdultOnly = true,
            })
            .AddBehavior(new NationBehavior
            {
                AdultOnly = true,
            })
            .AddBehavior(new CivBehavior
            {
                AdultOnly = true,
            })
            .AddBehavior(new ResourceGatherBehavior
            {
                detectionRange = 40,
                AdultOnly = true,
            })
            .AddBehavior(new CombatBehavior
            {
                detectionRange = 40,
                AdultOnly = true,
            })
            .Build());

        // Peanut copies the human stat block and size id but has only reproduce, wander and
        // combat, with no CoreBehavior.
        ARManager.Register<AgentArtifact>(new AgentBuilder("peanut")
            .SetName("Peanut")
            .SetStat("health", 50)
            .SetStat("speed", 2f)
            .SetStat("vision_range", 5f)
            .SetStat("attack_range", 1.1f)
            .SetStat("attack_damage", 5)
            .SetSprite(Resources.Load<Sprite>("agents/peanut/Peanut_guy"))
            .SetSizeID("human_size")
            .SetNameTemplate("peanut_names")
            .SetEmotionID("peanut_emotions")
            .SetSpeciesID("peanut_species")
            .AddBehavior(new ReproduceBehavior
            {
                detectionRange = 6f,
                AdultOnly = true
            })
            .AddBehavior(new WanderBehavior
            {
                roamRadius = 5f,
                AdultOnly = false,
            })
            .AddBehavior(new CombatBehavior
            {
                detectionRange = 40,
                AdultOnly = true,
            })
            .Build());


        // Sheep has 10 health and uses minimal_size. It gets its own SheepBehavior in place of
        // CoreBehavior and has no reproduce or combat behavior, although it still sets attack
        // stats.
        ARManager.Register<AgentArtifact>(new AgentBuilder("sheep")
            .SetName("Sheep")
            .SetStat("health", 10)
            .SetStat("speed", 2f)
            .SetStat("vision_range", 5f)
            .SetStat("attack_range", 1.1f)
            .SetStat("attack_damage", 5)
            .SetSprite(Resources.Load<Sprite>("agents/sheep/sheepy"))
            .SetSizeID("minimal_size")
            .SetSpeciesID("sheep_species")
            .SetNameTemplate("sheep_names")
            .SetEmotionID("sheep_emotions")
            .AddBehavior(new SheepBehavior
            {
                AdultOnly = false
            })
            .AddBehavior(new WanderBehavior
            {
                roamRadius = 5f,
                AdultOnly = false,
            })
            .Build());

        // Chonk (id chunkyjesus) has 5,000,000 health and sets no emotion id. It reuses the human
        // name template and adds ChunkyJesusBehavior after CoreBehavior.
        ARManager.Register<AgentArtifact>(new AgentBuilder("chunkyjesus")
            .SetName("Chonk")
            .SetStat("health", 5000000)
            .SetStat("speed", 2f)
            .SetStat("vision_range", 5f)
            .SetStat("attack_range", 1.1f)
            .SetStat("attack_damage", 5)
            .SetSprite(Resources.Load<Sprite>("agents/ChunkyJesus/ChunkyJesus"))
            .SetSizeID("minimal_size")
            .SetSpeciesID("chunkyjesus_species")
            .SetNameTemplate("human_names")
            .AddBehavior(new CoreBehavior
            {
                AdultOnly = false
            })
            .AddBehavior(new ChunkyJesusBehavior
            {
                AdultOnly = false
            })
            .AddBehavior(new WanderBehavior
            {
                roamRadius = 5f,
                AdultOnly = false,
            })
            .Build());
        // Carnis attaches the same eight behaviors as the human with identical settings, but has
        // stronger stats: 250 health, speed 3.5, vision 20, attack range 4.1 and damage 15. It
        // sets no emotion id.
        ARManager.Register<AgentArtifact>(new AgentBuilder("carnis").SetName("Carnis Sancire")
            .SetStat("health", 250)
            .SetStat("speed", 3.5f)
            .SetStat("vision_range", 20f)
            .SetStat("attack_range", 4.1f)
            .SetStat("attack_damage", 15)
            .SetSprite(Resources.Load<Sprite>("agents/carnis/carnis"))
            .SetSizeID("human_size")
            .SetSpeciesID("carnis_species")
            .SetNameTemplate("carnis_names")
            .AddBehavior(new CoreBehavior
            {
                AdultOnly = false
            })
            .AddBehavior(new ReproduceBehavior
            {
                detectionRange = 6f,
                AdultOnly = true
            })
            .AddBehavior(new WanderBehavior
            {
                roamRadius = 5f,
                AdultOnly = false,
            })
            .AddBehavior(new LumberjackBehavior
            {
                detectionRange = 40f,
                AdultOnly = true,
            })
            .AddBehavior(new NationBehavior
            {
                AdultOnly = true,
            })
            .AddBehavior(new CivBehavior
            {
                AdultOnly = true,
            })
            .AddBehavior(new ResourceGatherBehavior
            {
                detectionRange = 40,
                AdultOnly = true,
            })
            .AddBehavior(new CombatBehavior
            {
                detectionRange = 40,
                AdultOnly = true,
            })
            .Build());

        // Rabbit is the weakest type, with 5 health, speed 1 and vision and attack range 1. It
        // still gets combat with a detection range of 40, a value set separately from
        // vision_range.
        ARManager.Register<AgentArtifact>(new AgentBuilder("rabbit")
            .SetName("Rabbit")
            .SetStat("health", 5)
            .SetStat("speed", 1f)
            .SetStat("vision_range", 1f)
            .SetStat("attack_range", 1f)
            .SetStat("attack_damage", 1)
            .SetSprite(Resources.Load<Sprite>("agents/rabbit/rabbit"))
            .SetSizeID("minimal_size")
            .SetSpeciesID("rabbit_species")
            .SetNameTemplate("rabbit_names")
            .SetEmotionID("rabbit_emotions")
            .AddBehavior(new CoreBehavior
            {
                AdultOnly = false
            })
            .AddBehavior(new ReproduceBehavior
            {
                detectionRange = 6f,
                AdultOnly = true
            })
            .AddBehavior(new WanderBehavior
            {
                roamRadius = 5f,
                AdultOnly = false,
            })
            .AddBehavior(new CombatBehavior
            {
                detectionRange = 40,
                AdultOnly = true,
            })
            .Build());

        // Duck uses small_size and its own DuckBehavior. Its WanderBehavior sets no roamRadius, so
        // it keeps whatever default WanderBehavior declares instead of the 5 used elsewhere.
        ARManager.Register<AgentArtifact>(new AgentBuilder("duck")
            .SetName("Duck")
            .SetStat("health", 10)
            .SetStat("speed", 1.5f)
            .SetStat("vision_range", 1f)
            .SetStat("attack_range", 1f)
            .SetStat("attack_damage", 1)
            .SetSprite(Resources.Load<Sprite>("agents/duck/duck"))
            .SetSizeID("small_size")
            .SetSpeciesID("duck_species")
            .SetNameTemplate("duck_names")
            .SetEmotionID("duck_emotions")
            .AddBehavior(new DuckBehavior
            {
                AdultOnly = false
            })
            .AddBehavior(new ReproduceBehavior
            {
                detectionRange = 6f,
                AdultOnly = true
            })
            .AddBehavior(new WanderBehavior
            {
                AdultOnly = false,
            })
            .Build());
    }
}
