/*
 * Builds a PlanetArtifact holding a biome group id, a clamped rarity, name, description and a list
 * of system ids.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlanetBuilder : ArtifactBuilder<PlanetBuilder, PlanetArtifact>
{
    public PlanetBuilder(string id) : base(new PlanetArtifact(id))
    {
    }

    public PlanetBuilder SetBiomeGroup(string biomeGroupId) { instance.biomeGroupId = biomeGroupId; return this; }
    /// <summary>
    /// Rarity is clamped to 1 through 10: 0 becomes 1 and 15 becomes 10.
    /// </summary>
    public PlanetBuilder SetRarity(int r) { instance.rarity = Mathf.Clamp(r,1,10); return this;}
    public PlanetBuilder SetName(string name) { instance.planetName = name; return this; }
    public PlanetBuilder SetDescription(string desc) { instance.description = desc; return this; }
    /// <summary>
    /// The systems list is created on the first call if it is null, so this works even when the
    /// artifact starts without one.
    /// </summary>
    public PlanetBuilder AddSystem(string system) {if (instance.systems == null) { instance.systems = new List<string>();} instance.systems.Add(system); return this;}
}
