/*
 * Builds a GodpowerArtifact: a name, whether it works as a brush, a repeat interval, and the
 * callback run for a clicked tile.
 */
using System;
using UnityEngine;
using UnityEngine.Tilemaps;

public class GodpowerBuilder : ArtifactBuilder<GodpowerBuilder, GodpowerArtifact>
{
    public GodpowerBuilder(string id) : base(new GodpowerArtifact(id))
    {
    }

	public GodpowerBuilder SetName(string name) { instance.name = name; return this; }
    /// <summary>
    /// With no argument the power is set to brush-based (true).
    /// </summary>
    public GodpowerBuilder SetBrushBased(bool isBrushBased = true) { instance.isBrushBased = isBrushBased; return this; }
    public GodpowerBuilder SetInterval(float interval) { instance.interval = interval; return this; }
    public GodpowerBuilder SetAction(Action<Vector3Int, TileBase, GodpowerArtifact> action)
    {
        // The callback gets the cell position, the tile there and the power's own artifact.
        instance.onTileClicked = action;
        return this;
    }
}
