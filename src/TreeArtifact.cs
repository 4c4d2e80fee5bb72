using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tree definition with health and the resources it yields.
/// </summary>
[System.Serializable]
public class TreeArtifact : Artifact
{
    // Core Identity and Display
    public Sprite sprite;
    public bool bigSprite;
	public string sizeid;

    // Core Stats and Resources
    public int maxHealth = 50;
    public List<ResourceDrop> resourcesToAdd = new();

    public TreeArtifact(string id) : base(id) { }
}
