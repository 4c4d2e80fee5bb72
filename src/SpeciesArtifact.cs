/*
 * Serializable species definition: display name, icon, an eras flag, lists of trait, building and
 * opps ids, and a nation-name id that defaults to sheep_names.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class SpeciesArtifact : Artifact
{
    // Core Identity and Display
    public string displayName;
    public Sprite icon;
    public bool hasEras = false;
    public List<string> traitIds = new();
    public List<string> buildingIds = new();
    public List<string> opps = new();
	public string nationnameid = "sheep_names";

    public SpeciesArtifact(string id) : base(id) { }
}
