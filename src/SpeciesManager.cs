/*
 * Groups agents by species, creating one Species per species artifact id on first use and caching
 * it. Agents are sorted in through RegisterAgent, which reads the id from the agent's artifact.
 * Saving stores only the ids of species created so far. Loading recreates those species and then
 * re-registers every agent from the agent registry.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// manages species groupings. species are keyd by their unique artifact id.
/// </summary>
public class SpeciesManager : InfiniteManager
{
    private readonly Dictionary<string, Species> species = new Dictionary<string, Species>();

    public override void Init() { }

    public override void Cleanup()
    {
        species.Clear();
    }

    public Species GetOrCreate(string speciesArtifactId)
    {
        // An unknown id logs a warning and returns null without caching anything, so a later call
        // looks up the artifact again.
        if (species.TryGetValue(speciesArtifactId, out Species existing)) return existing;

        SpeciesArtifact artifact = ArtifactManager.Instance.Get<SpeciesArtifact>(speciesArtifactId);
        if (artifact == null)
        {
            Debug.LogWarning($"[SpeciesManager] SpeciesArtifact '{speciesArtifactId}' not found");
            return null;
        }

        Species created = new Species(artifact);
        species[speciesArtifactId] = created;

        return created;
    }

    public void RegisterAgent(Agent agent)
    {
        // Agents with no artifact or an empty species id are ignored. If the species cannot be
        // created, the agent's species is set to null and the agent joins no group.
        if (agent == null || agent.Artifact == null) return;
        string id = agent.Artifact.speciesArtifactId;
        if (string.IsNullOrEmpty(id)) return;

        Species target = GetOrCreate(id);
        agent.species = target;
        target?.AddAgent(agent);
    }

    public void UnregisterAgent(Agent agent)
    {
        // Removes the agent from every species, because the manager does not record which species
        // holds it.
        foreach (var s in species.Values) s.RemoveAgent(agent);
    }

    #region serialization

    // species don't need ref ids. they're keyed by their string artifact id.
    public override void PreSave(SaveContext context) { }

    public override string SaveData(SaveContext context)
    {
        var data = new SpeciesManagerSaveData();

        // save the spawned species registry.
        data.activeSpeciesArtifactIds = new List<string>(species.Keys);

        return JsonUtility.ToJson(data);
    }

    public override void ClearForLoad()
    {
        species.Clear();
    }

    public override void LoadInstantiate(SaveContext context, string jsonData)
    {
        var data = JsonUtility.FromJson<SpeciesManagerSaveData>(jsonData);
        if (data.activeSpeciesArtifactIds == null) return;

        foreach (string speciesId in data.activeSpeciesArtifactIds)
        {
            // Species are recreated even when no agent will join them again.
            GetOrCreate(speciesId);
        }
    }

    public override void LoadResolve(SaveContext context)
    {
        // pull agents from the global registry and sort them back into their species.
        var agents = InfiniteBox.Instance.Agents.GetAllAgents();
        if (agents == null) return;

        for (int i = 0; i < agents.Count; i++)
        {
            // Expects the agents to be in the registry already; each one is placed back into its
            // species.
            RegisterAgent(agents[i]);
        }
    }

    #endregion
}
