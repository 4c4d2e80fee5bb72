/*
 * Loads each biome's tile sprites from Resources, then registers five biomes. Each gets its tiles,
 * two far colours, tree ids, a sparse flag and resource amounts, and ocean also gets an ocean
 * marker. These ids are the ones BiomeGroupLibrary lists.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using MapGen;

public class BiomeLibrary : ArtifactLibrary
{
    public override int Priority => 40;

    public override void Register()
    {
        // Tile sets load first so that each builder receives a ready list. Counts differ: three
        // for grass, rock and sand, and two for peanut and ocean.
        var grassTiles = LoadTileSet("grass", 3);
        var rockTiles  = LoadTileSet("rock",  3);
        var sandTiles  = LoadTileSet("sand",  3);
        var peanutTiles = LoadTileSet("peanut",  2);
        var oceanTiles = LoadTileSet("ocean",  2);

        var BIOMEManager = ArtifactManager.Instance;

        BIOMEManager.Register<BiomeArtifact>(new BiomeBuilder("grass")
            .SetTiles(grassTiles)
            .SetFarColor("#6BBF59")
            .SetFarColor2("#58A64B")
            .SetTrees(new[] { "wisp", "whirly", "whip" })
            .SetSparse(false)
            .AddResource("gold", 50)
            .Build()
        );

        BIOMEManager.Register<BiomeArtifact>(new BiomeBuilder("sand")
            .SetTiles(sandTiles)
            .SetFarColor("#EED8A7")
            .SetFarColor2("#DCC28A")
            .SetTrees(new[] { "cacti1", "cacti2", "cacti3", "cacti4" })
            .SetSparse(true)
            .AddResource("gold", 50000)
            .Build()
        );

        BIOMEManager.Register<BiomeArtifact>(new BiomeBuilder("rock")
            .SetTiles(rockTiles)
            .SetFarColor("#9E9E9E")
            .SetFarColor2("#7F7F7F")
            .SetTrees(new[] { "wisp", "whirly" })
            .SetSparse(false)
            .AddResource("gold", 50000)
            .Build()
        );

        BIOMEManager.Register<BiomeArtifact>(new BiomeBuilder("peanut")
            .SetTiles(peanutTiles)
            .SetFarColor("#654321")
            .SetFarColor2("#C4A484")
            .SetTrees(new[] { "petree1", "petree2" })
            .SetSparse(false)
            .AddResource("gold", 50000)
            .Build()
        );

        // Ocean sets no trees and is the only biome given OceanBiome(true). Its resource is wood
        // rather than gold.
        BIOMEManager.Register<BiomeArtifact>(new BiomeBuilder("ocean")
            .SetTiles(oceanTiles)
            .SetFarColor("#000080")
            .SetFarColor2("#000080")
            .SetSparse(false)
            .OceanBiome(true)
            .AddResource("wood", 50000)
            .Build()
        );
    }

    /// <summary>
    /// Loads sprites named tile_0 up to tile_{count-1} from tiles/{subfolder}. For example,
    /// ("rock", 3) tries tiles/rock/tile_0, tile_1 and tile_2.
    /// </summary>
    private static List<Sprite> LoadTileSet(string subfolder, int count)
    {
        var sprites = new List<Sprite>();
        for (int i = 0; i < count; i++)
        {
            var s = Resources.Load<Sprite>($"tiles/{subfolder}/tile_{i}");
            // A missing sprite is skipped without error, so the list can be shorter than count or
            // even empty, and later sprites shift down an index.
            if (s != null) sprites.Add(s);
        }
        return sprites;
    }
}
