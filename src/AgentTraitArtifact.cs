/*
 * Serializable data for one agent trait: name, description, icon, category, its own Stats and the
 * ids of its opposite traits.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AgentTraitArtifact : Artifact
{
    // Core Identity and Display
    public string name;
    public string description;
    public Sprite icon;
    public AgentTraitCategory category;
    public List<string> oppositeTraitIds = new();

    // Core Stats
    public Stats stats = new();

    public AgentTraitArtifact(string id) : base(id) { }
}
