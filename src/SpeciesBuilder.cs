/*
 * Builds a SpeciesArtifact: name, icon, lists of trait, opposing and building ids, and whether the
 * species uses eras.
 */
using UnityEngine;

public class SpeciesBuilder : ArtifactBuilder<SpeciesBuilder, SpeciesArtifact>
{
    public SpeciesBuilder(string id) : base(new SpeciesArtifact(id))
    {
    }

    public SpeciesBuilder SetName(string name) { instance.displayName = name; return this; }
    public SpeciesBuilder SetIcon(Sprite icon) { instance.icon = icon; return this; }
    /// <summary>
    /// All three Add methods append without checking for duplicates, unlike AddOpposite in the
    /// trait builders.
    /// </summary>
    public SpeciesBuilder AddTrait(string traitId) { instance.traitIds.Add(traitId); return this; }
    public SpeciesBuilder AddOpp(string oppId) { instance.opps.Add(oppId); return this; }
    public SpeciesBuilder AddBuilding(string buildingId) { instance.buildingIds.Add(buildingId); return this; }
    public SpeciesBuilder SetEras(bool value) { instance.hasEras = value; return this; }

}
