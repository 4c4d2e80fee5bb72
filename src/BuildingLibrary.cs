/*
 * Registers three buildings with names, descriptions, wood costs, health and defense stats, and
 * whether they can be built. The two buildable ones also get an era and category.
 */
using UnityEngine;

public class BuildingLibrary : ArtifactLibrary
{
    public override int Priority => 30;

    public override void Register()
    {
        var artifactManager = ArtifactManager.Instance;

        // Campfire costs 0 wood, is marked not buildable and sets no era or category, unlike hut
        // and factory.
        artifactManager.Register<BuildingArtifact>(new BuildingBuilder("campfire")
            .SetName("Campfire")
            .SetDescription("A small fire that serves as the core of a province/nation.")
            .AddResourceToBuild("wood", 0)
            .SetStat("health", 500)
            .SetStat("defense", 20)
            .SetCanBeBuilt(false)
            .Build());

        // Hut (30 wood, Home) and stonefactory (15 wood, Production) are both Stone-era, with 20
        // health and 0 defense.
        artifactManager.Register<BuildingArtifact>(new BuildingBuilder("hut")
            .SetName("Hut")
            .SetDescription("A small shelter for people to sleep in.")
            .AddResourceToBuild("wood", 30)
            .SetStat("health", 20)
            .SetStat("defense", 0)
            .SetCanBeBuilt(true)
            .SetEra(Era.Stone)
            .SetCategory(BuildingCategory.Home)
            .Build());

        artifactManager.Register<BuildingArtifact>(new BuildingBuilder("stonefactory")
            .SetName("Factory")
            .SetDescription("A building that builds cool things.")
            .AddResourceToBuild("wood", 15)
            .SetStat("health", 20)
            .SetStat("defense", 0)
            .SetCanBeBuilt(true)
            .SetEra(Era.Stone)
            .SetCategory(BuildingCategory.Production)
            .Build());
    }
}
