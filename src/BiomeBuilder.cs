/*
 * Builds a BiomeArtifact: far colors as hex strings, tile sprites, tree ids, the sparse and ocean
 * flags, and a list of expansion costs. Tiles can be added one at a time or replaced as a whole
 * set.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class BiomeBuilder : ArtifactBuilder<BiomeBuilder, BiomeArtifact>
{
    public BiomeBuilder(string id) : base(new BiomeArtifact(id))
    {
    }

    public BiomeBuilder SetFarColor(string hex) { instance.farColorHex = hex; return this; }
    public BiomeBuilder SetFarColor2(string hex) { instance.farColorHex2 = hex; return this; }

    /// <summary>
    /// A null sprite is skipped without error, so the tile list never gets a null entry from this
    /// method.
    /// </summary>
    public BiomeBuilder AddTile(Sprite s) { if (s != null) instance.tileSprites.Add(s); return this; }
    /// <summary>
    /// ToList copies the sequence into a new list that replaces the old one, so tiles added before
    /// are dropped; a null sequence throws ArgumentNullException.
    /// </summary>
    public BiomeBuilder SetTiles(IEnumerable<Sprite> sprites) { instance.tileSprites = sprites.ToList(); return this; }
    /// <summary>
    /// The params array is stored as it is, so an array the caller passes in stays shared with the
    /// artifact.
    /// </summary>
    public BiomeBuilder SetTrees(params string[] ids) { instance.treeIds = ids; return this; }

    public BiomeBuilder SetSparse(bool sparse) { instance.sparse = sparse; return this; }
    public BiomeBuilder OceanBiome(bool ocean) { instance.isOceanBiome = ocean; return this; }

    public BiomeBuilder AddResource(string resourceId, int amount)
    {
        // Each call appends a separate cost, so the same resource id given twice gives two entries
        // rather than one summed amount.
        instance.expansionCosts.Add(new BiomeResourceCost()
        {
            resourceId = resourceId,
            amount = amount
        });
        return this;
    }
}
