/*
 * Builds a BuildingArtifact: name, description, build costs, typed stats, era, category and
 * whether it can be built. Each setter writes one field on the held artifact and returns the
 * builder for chaining.
 */
using UnityEngine;

public class BuildingBuilder : ArtifactBuilder<BuildingBuilder, BuildingArtifact>
{
    public BuildingBuilder(string id) : base(new BuildingArtifact(id))
    {
    }

	public BuildingBuilder SetName(string name) { instance.displayName = name; return this; }
	public BuildingBuilder SetDescription(string description) { instance.description = description; return this; }

	public BuildingBuilder AddResourceToBuild(string resourceId, int amount)
	{
        // Appends one cost per call with no merging: wood 5 then wood 3 gives two entries, not one
        // of 8.
        instance.resourcesToBuild.Add(new ResourceCost() { id = resourceId, amount = amount });
        return this;
    }
    /// <summary>
    /// The int, float and string overloads each pass to the matching stats.Set overload, so callers
    /// keep the value's type.
    /// </summary>
    public BuildingBuilder SetStat(string statName, int value) { instance.stats.Set(statName, value); return this; }
    public BuildingBuilder SetStat(string statName, float value) { instance.stats.Set(statName, value); return this; }
    public BuildingBuilder SetStat(string statName, string value) { instance.stats.Set(statName, value); return this; }

	public BuildingBuilder SetCanBeBuilt(bool value) { instance.canBeBuilt = value; return this; }
	public BuildingBuilder SetEra(Era era) { instance.era = era; return this; }
    public BuildingBuilder SetCategory(BuildingCategory cat) { instance.category = cat; return this; }
}
