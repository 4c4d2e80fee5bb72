/*
 * Serializable building definition with display text, category, era, stats and a buildable flag.
 * resourcesToBuild lists ResourceCost entries, each pairing a resource id with an amount.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ResourceCost
{
    public string id;
    public int amount;
}

[System.Serializable]
public class BuildingArtifact : Artifact
{
    // Core Identity and Display
    public string displayName;
    public string description;
    public BuildingCategory category;
    public Era era;

    // Core Stats and Costs
    public List<ResourceCost> resourcesToBuild = new();
    public Stats stats = new();
    public bool canBeBuilt = true;

    public BuildingArtifact(string id) : base(id) { }
}
