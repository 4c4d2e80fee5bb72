using UnityEngine;
using UnityEngine.Tilemaps;
using System;

/// <summary>
/// A tool the player uses on world tiles.
/// </summary>
[Serializable]
public class GodpowerArtifact : Artifact
{
    // Core Identity
    public string name;

    // Core Tool Settings
    public bool isBrushBased;

    // The "Do Thing" - Invoked when clicking a world tile
    public Action<Vector3Int, TileBase, GodpowerArtifact> onTileClicked;
    
    // Constructor
    public GodpowerArtifact(string id) : base(id) { }
	
	/// <summary>
	/// Defaults to 0.8.
	/// </summary>
	public float interval = 0.8f;
}
