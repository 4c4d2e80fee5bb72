/*
 * Collects biome ids into a BiomeGroupArtifact, skipping any null or empty id.
 */
using UnityEngine;

public class BiomeGroupBuilder : ArtifactBuilder<BiomeGroupBuilder, BiomeGroupArtifact>
{
    public BiomeGroupBuilder(string id) : base(new BiomeGroupArtifact(id))
    {
    }

    public BiomeGroupBuilder AddBiomeId(string biomeId)
    {
        // Null and empty ids are dropped; duplicates are not checked and are all kept.
        if (!string.IsNullOrEmpty(biomeId))
            instance.biomeIds.Add(biomeId);
        return this;
    }
}
