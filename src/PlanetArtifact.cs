/*
 * Serializable planet definition with its biome group id, name and description, a list of systems
 * and a rarity value.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class PlanetArtifact : Artifact
{
    
    public string biomeGroupId; 
    public string planetName;
    public string description;
    public List<string> systems;
	public int rarity = 1;
    public PlanetArtifact(string id) : base(id) { }
}
