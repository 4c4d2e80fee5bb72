/*
 * Tracks one species: its artifact, creation date, era, active traits and member agents. The trait
 * set is rebuilt from the artifact's traitIds, and AddTrait and RemoveTrait keep that list in step
 * with the set. Conflicting traits are dropped using each trait's opposite list. After each trait
 * or era change, every member gets ApplyToAgent, and a new member gets it on joining.
 */
using System.Collections.Generic;
using System.Linq;

public class Species
{
    public SpeciesArtifact Artifact;
    public int creationYear;
    public int creationMonthIndex;
    public int creationDay;
    public Era currentEra;
    public HashSet<SpeciesTraitArtifact> traits = new HashSet<SpeciesTraitArtifact>();
    public HashSet<Agent> members = new HashSet<Agent>();

    public Species(SpeciesArtifact Artifact)
    {
        this.Artifact = Artifact;
        // The creation date is read from Calenda at construction, so the calendar must already
        // hold the current date.
        creationYear = Calenda.Year;
        creationMonthIndex = Calenda.MonthIndex;
        creationDay = Calenda.Day;
        currentEra = Artifact.hasEras ? Era.PreAgricultural : Era.PreAgricultural;
        RebuildTraits();
    }

    // ---- Members ----

    public void AddAgent(Agent agent)
    {
        members.Add(agent);
        ApplyToAgent(agent);
    }

    public void RemoveAgent(Agent agent)
    {
        members.Remove(agent);
    }
    
    // ---- Traits ----

    public void RebuildTraits()
    {
        traits.Clear();
        foreach (var traitId in Artifact.traitIds)
        {
            // Each id is looked up by linear search over all trait artifacts. Ids with no match
            // are skipped, and duplicate ids collapse in the HashSet.
            var trait = ArtifactManager.Instance.GetAll<SpeciesTraitArtifact>()
                .FirstOrDefault(st => st.id == traitId);
            if (trait != null)
                traits.Add(trait);
        }
        // Conflicts are resolved before agents are updated, so no agent is updated while both
        // traits of a conflicting pair are present.
        ResolveOpposites();
        UpdateAllAgents();
    }

    public void AddTrait(SpeciesTraitArtifact trait)
    {
        // A repeated add returns early, so traitIds never gets a second copy of the id.
        if (traits.Contains(trait)) return;
        traits.Add(trait);
        Artifact.traitIds.Add(trait.id);
        // The new trait wins: its opposites are removed from the set and from traitIds. Only the
        // new trait's own list is checked, so an existing trait that lists the new one as opposite
        // still stays.
        ResolveOpposites(trait);
        UpdateAllAgents();
    }

    public void RemoveTrait(SpeciesTraitArtifact trait)
    {
        if (!traits.Remove(trait)) return;
        // List.Remove drops only the first matching id if the list holds duplicates.
        Artifact.traitIds.Remove(trait.id);
        UpdateAllAgents();
    }

    
    private void ResolveOpposites()
    {
        // Iterates a snapshot because resolving removes entries from traits; a trait already
        // removed is skipped, so of two traits that list each other the one met first stays.
        foreach (var trait in traits.ToList())
            if (traits.Contains(trait))
                ResolveOpposites(trait);
    }

    private void ResolveOpposites(SpeciesTraitArtifact addedTrait)
    {
        if (addedTrait.oppositeTraitIds == null || addedTrait.oppositeTraitIds.Count == 0)
            return;

        foreach (var oppId in addedTrait.oppositeTraitIds)
        {
            var existing = traits.FirstOrDefault(t => t.id == oppId);
            if (existing != null)
            {
                traits.Remove(existing);
                Artifact.traitIds.Remove(existing.id);
            }
        }
    }

    private void UpdateAllAgents()
    {
        foreach (var agent in members)
            ApplyToAgent(agent);
    }
    
    // ---- Era ----

    public void AdvanceEra()
    {
        if (!Artifact.hasEras) return;
        // The era moves up one step per call and stops at Modern.
        if (currentEra < Era.Modern)
        {
            currentEra++;
            UpdateAllAgents();
        }
    }
    
    // ---- Utilities ----

    public SpeciesTraitArtifact GetTrait(string traitId) =>
        traits.FirstOrDefault(t => t.id == traitId);

    /// <summary>
    /// This checks the resolved set, not traitIds, so an id with no matching artifact reports
    /// false.
    /// </summary>
    public bool HasTrait(string traitId) => GetTrait(traitId) != null;

    private void ApplyToAgent(Agent agent)
    {
    }
}
