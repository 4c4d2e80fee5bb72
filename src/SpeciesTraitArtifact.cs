/*
 * Serializable species trait with name, description, category and the ids of its opposite traits.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class SpeciesTraitArtifact : Artifact
{
    // Core Identity and Display
    public string name;
    public string description;
    public SpeciesTraitCategory category;
    public List<string> oppositeTraitIds = new();

    public SpeciesTraitArtifact(string id) : base(id) { }
}
