/*
 * Serializable record naming a group of biomes by their ids.
 */
using System.Collections.Generic;

[System.Serializable]
public class BiomeGroupArtifact : Artifact
{
    // Core Group Fields
    public List<string> biomeIds = new();

    public BiomeGroupArtifact(string id) : base(id) { }
}
