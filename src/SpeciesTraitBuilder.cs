/*
 * Builds a SpeciesTraitArtifact from name, description, category and a list of opposite trait ids
 * that never holds duplicates.
 */
using System;
using UnityEngine;

public class SpeciesTraitBuilder : ArtifactBuilder<SpeciesTraitBuilder, SpeciesTraitArtifact>
{
    public SpeciesTraitBuilder(string id) : base(new SpeciesTraitArtifact(id))
    {
    }

    public SpeciesTraitBuilder SetName(string name) { instance.name = name; return this; }
    public SpeciesTraitBuilder SetDescription(string desc) { instance.description = desc; return this; }
    public SpeciesTraitBuilder SetCategory(SpeciesTraitCategory category) { instance.category = category; return this; }

public SpeciesTraitBuilder AddOpposite(string traitId)
{
    // The Contains check skips an id already present, so adding the same opposite twice leaves a
    // single entry.
    if (!instance.oppositeTraitIds.Contains(traitId))
        instance.oppositeTraitIds.Add(traitId);
    return this;
}

}
