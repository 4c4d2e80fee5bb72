/*
 * Builds an AgentTraitArtifact by chained setters that write name, description, icon, category and
 * stats onto the artifact held by the base builder. Opposite trait ids are kept free of
 * duplicates.
 */
using System;
using UnityEngine;

public class AgentTraitBuilder : ArtifactBuilder<AgentTraitBuilder, AgentTraitArtifact>
{
    public AgentTraitBuilder(string id) : base(new AgentTraitArtifact(id))
    {
    }

    public AgentTraitBuilder SetName(string name) { instance.name = name; return this; }
    public AgentTraitBuilder SetDescription(string desc) { instance.description = desc; return this; }
    public AgentTraitBuilder SetIcon(Sprite icon) { instance.icon = icon; return this; }
    public AgentTraitBuilder SetCategory(AgentTraitCategory category) { instance.category = category; return this; }

    public AgentTraitBuilder AddOpposite(string traitId)
{
    // The Contains check keeps each opposite id in the list once: adding "brave" twice leaves one
    // entry. The check scans the list, so its cost grows with the number of opposites.
    if (!instance.oppositeTraitIds.Contains(traitId))
        instance.oppositeTraitIds.Add(traitId);
    return this;
}


    // Stats
    public AgentTraitBuilder SetStat(string statName, int value) { instance.stats.Set(statName, value); return this; }
    public AgentTraitBuilder SetStat(string statName, float value) { instance.stats.Set(statName, value); return this; }
    public AgentTraitBuilder SetStat(string statName, string value) { instance.stats.Set(statName, value); return this; }
}
