/*
 * Registers three biome groups as lists of biome ids: temperate (ocean, sand, grass), desert
 * (sand, rock) and peanut alone. A biome id can sit in several groups, as sand does.
 */
using UnityEngine;

public class BiomeGroupLibrary : ArtifactLibrary
{
    public override int Priority => 40;

    public override void Register()
    {

        var BGManager = ArtifactManager.Instance;
        BGManager.Register<BiomeGroupArtifact>(new BiomeGroupBuilder("temperate")
            .AddBiomeId("ocean")
            .AddBiomeId("sand")
            .AddBiomeId("grass")
            .Build()
        );
        BGManager.Register<BiomeGroupArtifact>(new BiomeGroupBuilder("desert")
            .AddBiomeId("sand")
            .AddBiomeId("rock")
            .Build()
        );
        BGManager.Register<BiomeGroupArtifact>(new BiomeGroupBuilder("peanut")
            .AddBiomeId("peanut")
            .Build()
        );
    }
}
