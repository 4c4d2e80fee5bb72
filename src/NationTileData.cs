using UnityEngine;

/// <summary>
/// Payload that links a nation tile to its province.
/// </summary>
public class NationTileData
{
    /// <summary>
    /// The province that owns the tile carrying this payload.
    /// </summary>
    public Province province;
}
