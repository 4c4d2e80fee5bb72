using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;

namespace MapGen
{
    /// <summary>
    /// The planet the World scene runs on. Awake reads the current verse's currentPlanet.json (or
    /// falls back to the first registered planet and a fixed seed), lays the planet's biome group
    /// out by seeded noise and paints one tile per cell, so the same seed always gives the same
    /// map. ArtifactManager must have registered its libraries before this Awake runs.
    /// </summary>
    public class MapBox : MonoBehaviour
    {
        public static MapBox instance;

        public Tilemap tilemap;                 // 1 cell = 1 world unit, cells (0,0) .. (width*planetScale-1, height*planetScale-1)
        public SpriteRenderer farPlanetSprite;  // Tinted by LightEngine, shown in far mode
        public int width = 40;
        public int height = 40;
        public int planetScale = 5;
        public string planetType;               // PlanetArtifact id

        private const int DefaultSeed = 1337;
        private const float NoiseFeatures = 4f; // Noise cells across the map; larger gives smaller islands

        private BiomeArtifact[,] biomes;
        private string starId;

        void Awake()
        {
            instance = this;
            BuildPlanet();
        }

        /// <summary>
        /// The light is set up here rather than in Awake so that LightEngine and Calenda have
        /// already woken, and before LightEngine's first LateUpdate.
        /// </summary>
        void Start()
        {
            LightEngine.Instance.SetStarColor(ArtifactManager.Instance.Get<SystemArtifact>(starId).Color);
        }

        void BuildPlanet()
        {
            // Starmap leaves the verse loaded; a World started on its own reads current_verse.txt.
            if (Verses.CurrentVerse == null) Verses.LoadCurrentVerse();
            PlanetData planet = Verses.CurrentVerse != null ? Verses.GetCurrentPlanet() : null;

            planetType = planet != null ? planet.artifactid : ArtifactManager.Instance.GetAll<PlanetArtifact>().First().id;
            PlanetArtifact planetArt = ArtifactManager.Instance.Get<PlanetArtifact>(planetType);
            int seed = planet != null ? planet.seed : DefaultSeed;
            starId = planet != null ? planet.starartifactid : planetArt.systems[0];

            // Group order is low ground first: the temperate group puts ocean under sand under grass.
            List<BiomeArtifact> group = ArtifactManager.Instance.Get<BiomeGroupArtifact>(planetArt.biomeGroupId).biomeIds
                .Select(id => ArtifactManager.Instance.Get<BiomeArtifact>(id))
                .ToList();

            int w = width * planetScale;
            int h = height * planetScale;
            System.Random rng = new System.Random(seed);
            float ox = rng.Next(-10000, 10000), oy = rng.Next(-10000, 10000);
            float ox2 = rng.Next(-10000, 10000), oy2 = rng.Next(-10000, 10000);
            float freq = NoiseFeatures / Mathf.Max(w, h);

            // Two octaves of Perlin noise give the elevation of each cell.
            float[,] elevation = new float[w, h];
            for (int x = 0; x < w; x++)
                for (int y = 0; y < h; y++)
                    elevation[x, y] = Mathf.PerlinNoise(ox + x * freq, oy + y * freq)
                                    + 0.5f * Mathf.PerlinNoise(ox2 + x * freq * 2f, oy2 + y * freq * 2f);

            // Perlin values crowd around the middle, so the bands are cut at quantiles: each biome
            // of the group gets an equal share of the cells.
            float[] sorted = elevation.Cast<float>().OrderBy(e => e).ToArray();
            float[] cuts = new float[group.Count - 1];
            for (int i = 0; i < cuts.Length; i++)
                cuts[i] = sorted[(i + 1) * sorted.Length / group.Count];

            Dictionary<BiomeArtifact, Tile[]> tiles = new Dictionary<BiomeArtifact, Tile[]>();
            biomes = new BiomeArtifact[w, h];

            for (int x = 0; x < w; x++)
            {
                for (int y = 0; y < h; y++)
                {
                    int band = 0;
                    while (band < cuts.Length && elevation[x, y] >= cuts[band]) band++;
                    BiomeArtifact biome = group[band];
                    biomes[x, y] = biome;

                    if (!tiles.TryGetValue(biome, out Tile[] set))
                        tiles[biome] = set = MakeTiles(biome);
                    tilemap.SetTile(new Vector3Int(x, y, 0), set[rng.Next(set.Length)]);
                }
            }

            Debug.Log($"[MapBox] Built {planetType} ({(planet != null ? planet.planetName : "default")}), seed {seed}, {w}x{h} cells.");
        }

        /// <summary>
        /// One tile per sprite of the biome; a biome without sprites still gets one blank tile so
        /// every cell of the map holds a tile.
        /// </summary>
        static Tile[] MakeTiles(BiomeArtifact biome)
        {
            IEnumerable<Sprite> sprites = biome.tileSprites.Count > 0 ? biome.tileSprites : new List<Sprite> { null };
            return sprites.Select(s =>
            {
                Tile tile = ScriptableObject.CreateInstance<Tile>();
                tile.sprite = s;
                return tile;
            }).ToArray();
        }

        public BiomeArtifact GetBiomeAtCell(Vector3Int cell)
        {
            // Off the map there is no biome.
            if (cell.x < 0 || cell.y < 0 || cell.x >= biomes.GetLength(0) || cell.y >= biomes.GetLength(1))
                return null;
            return biomes[cell.x, cell.y];
        }

        public BiomeArtifact GetBiomeAtWorldPosition(Vector3 worldPos)
        {
            return GetBiomeAtCell(tilemap.WorldToCell(worldPos));
        }

        /// <summary>
        /// False off the map and on ocean biomes.
        /// </summary>
        public bool IsWalkable(Vector3 worldPos)
        {
            BiomeArtifact biome = GetBiomeAtWorldPosition(worldPos);
            return biome != null && !biome.isOceanBiome;
        }

        /// <summary>
        /// The position is taken onto the tilemap's plane first, so a point straight from
        /// ScreenToWorldPoint (at the camera's z) finds its tile.
        /// </summary>
        public TileBase GetTileAtWorldPosition(Vector3 worldPos, out Vector3Int cellPos)
        {
            cellPos = tilemap.WorldToCell(new Vector3(worldPos.x, worldPos.y, tilemap.transform.position.z));
            return tilemap.GetTile(cellPos);
        }

        public TileBase GetTileAtCell(Vector3Int cellPos)
        {
            return tilemap.GetTile(cellPos);
        }
    }
}
