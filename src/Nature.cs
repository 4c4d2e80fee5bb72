/*
 * Seeds forest clusters once when the map is ready, then plants their trees gradually, a few per
 * cluster each in-game day. InitializeClusters scans the scaled map for land cells whose biome
 * lists tree ids and picks random cluster centers. For each center it precomputes a shuffled queue
 * of cells inside a disk, thinned by a distance falloff and a minimum spacing. GrowTrees,
 * subscribed to Calenda.OnDayChanged in Start, dequeues cells and passes them to
 * InfiniteBox.Instance.Trees.SpawnTree, dropping each cluster once its queue is empty. If
 * MapBox.instance is missing at Start, no clusters are seeded and no daily growth is subscribed.
 */
using MapGen;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Nature : MonoBehaviour
{
    public static Nature Instance { get; private set; }

    /// <summary>
    /// With 10,000 valid tiles, 10,000 × 0.0025 = 25 clusters. Below 4,000 tiles the floor of 10
    /// clusters applies.
    /// </summary>
    [SerializeField] private float baseClusterDensity = 0.0025f; // Number of cluster centers relative to total tiles
    [SerializeField] private int minClusterRadius = 3;
    [SerializeField] private int maxClusterRadius = 8;
    [SerializeField] private float baseTreeDensity = 0.35f;      // Baseline probability for a tree in a cluster
    [SerializeField] private float edgeFalloff = 1.2f;          // How much density drops at the edge of the cluster
    /// <summary>
    /// The limit applies per cluster per day, not to the total across clusters.
    /// </summary>
    [SerializeField] private int treesPerStep = 8;               // Limit spawns per day to avoid lag spikes

    private MapBox map;
    private Transform _treesParent;
    private List<TreeCluster> activeClusters = new List<TreeCluster>();

    /// <summary>
    /// Every tree in a cluster is picked from the center cell's biome, even where the disk reaches
    /// into another biome.
    /// </summary>
    private class TreeCluster
    {
        public Vector3Int center;
        public int radius;
        public BiomeArtifact biome;
        public Queue<Vector3Int> pendingSpawns = new Queue<Vector3Int>();
    }

    private void Awake()
    {
        // Keeps one instance across scene loads and destroys any duplicate.
        if (Instance != null && Instance != this) { Destroy(gameObject); return; }
        Instance = this;
        DontDestroyOnLoad(gameObject);
        _treesParent = GameObject.Find("Trees")?.transform ?? new GameObject("Trees").transform;
    }

    private void Start()
    {
        map = MapBox.instance;
        if (map == null) return;
        RenderModeSystem.Instance.treesRoot = _treesParent.gameObject;
        InitializeClusters();
        Calenda.OnDayChanged += GrowTrees;
    }

    public void InitializeClusters()
    {
        if (map == null) return;
        List<Vector3Int> validTiles = GetValidGrowthTiles();
        if (validTiles.Count == 0) return;

        int clusterCount = Mathf.Max(10, Mathf.RoundToInt(validTiles.Count * baseClusterDensity));
        // Radii scale by planetScale/5 using integer division. With planetScale 10, radius 3
        // becomes 6 and radius 8 becomes 16, so cluster radii range over 6..16. With planetScale
        // 1, the minimum becomes 3 × 1 / 5 = 0.
        int realMin = minClusterRadius * map.planetScale / 5;
        int realMax = maxClusterRadius * map.planetScale / 5;

        // Unseeded, so the forest layout differs each run.
        System.Random rng = new System.Random();

        for (int i = 0; i < clusterCount; i++)
        {
            // Centers can repeat. Spacing is checked only within one cluster's own set, so
            // overlapping clusters can each queue the same cell.
            Vector3Int centerCell = validTiles[rng.Next(validTiles.Count)];
            BiomeArtifact biome = map.GetBiomeAtCell(centerCell);

            if (biome == null || biome.isOceanBiome) continue;

            int radius = rng.Next(realMin, realMax + 1);

            // PRE-COMPUTE the trees for this cluster now:
            List<Vector3Int> clusterTreeTiles = GeneratePendingSpawns(centerCell, radius, biome);

            if (clusterTreeTiles.Count > 0)
            {
                activeClusters.Add(new TreeCluster
                {
                    center = centerCell,
                    radius = radius,
                    biome = biome,
                    pendingSpawns = new Queue<Vector3Int>(clusterTreeTiles.OrderBy(x => Guid.NewGuid()))
                });
            }
        }
        Debug.Log($"[Nature] Seeded {activeClusters.Count} clusters.");
    }

    private List<Vector3Int> GetValidGrowthTiles()
    {
        var list = new List<Vector3Int>();
        int w = map.width * map.planetScale;
        int h = map.height * map.planetScale;

        for (int x = 0; x < w; x++)
        {
            for (int y = 0; y < h; y++)
            {
                Vector3Int pos = new Vector3Int(x, y, 0);
                BiomeArtifact b = map.GetBiomeAtCell(pos);
                // A null treeIds makes the comparison false, so such biomes are excluded.
                if (b != null && !b.isOceanBiome && b.treeIds?.Length > 0)
                {
                    list.Add(pos);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// This only returns a list of tiles - it does NOT spawn anything yet.
    /// </summary>
    private List<Vector3Int> GeneratePendingSpawns(Vector3Int center, int radius, BiomeArtifact biome)
    {
        List<Vector3Int> growthQueue = new List<Vector3Int>();
        HashSet<Vector3Int> localReservedSet = new HashSet<Vector3Int>();
        // Sparse biomes keep a 4-cell gap, meaning no other tree of this cluster within the
        // surrounding 9×9 square. Other biomes keep a 2-cell gap, a 5×5 square.
        int sparseSpace = biome.sparse ? 4 : 2;
        float sparseMod = biome.sparse ? 0.35f : 1f;

        for (int x = -radius; x <= radius; x++)
        {
            for (int y = -radius; y <= radius; y++)
            {
                float distSq = (x * x) + (y * y);
                // Rejecting corners of the square leaves a disk.
                if (distSq > (radius * radius)) continue;

                Vector3Int target = new Vector3Int(center.x + x, center.y + y, 0);
                if (!map.tilemap.HasTile(target)) continue;

                float normDist = Mathf.Sqrt(distSq) / radius;
                // With radius 8 and a cell at distance 4, normDist is 0.5 and density is 0.35 ×
                // 0.5^1.2 ≈ 0.152. A sparse biome lowers this to about 0.053. Density reaches 0 at
                // the rim.
                float density = baseTreeDensity * sparseMod * Mathf.Pow(1.0f - normDist, edgeFalloff);

                if (UnityEngine.Random.value > density) continue;

                if (!IsSpaceOccupied(target, sparseSpace, localReservedSet))
                {
                    growthQueue.Add(target);
                    localReservedSet.Add(target);
                }
            }
        }
        return growthQueue;
    }

    /// <summary>
    /// Scans a (2·range+1)² square, but only against cells already queued in this cluster, not
    /// against trees already on the map.
    /// </summary>
    private bool IsSpaceOccupied(Vector3Int cell, int range, HashSet<Vector3Int> localSet)
    {
        for (int x = -range; x <= range; x++)
            for (int y = -range; y <= range; y++)
                if (localSet.Contains(new Vector3Int(cell.x + x, cell.y + y, 0))) return true;
        return false;
    }

    /// <summary>
    /// Grows trees in each cluster - uses pre-computed coords - zero on-the-fly math.
    /// </summary>
    void GrowTrees()
    {
        // Nature outlives a reload; the clusters belong to the map that was replaced.
        if (map == null) return;
        // Iterates backwards so RemoveAt does not skip the next cluster.
        for (int i = activeClusters.Count - 1; i >= 0; i--)
        {
            TreeCluster cluster = activeClusters[i];
            int spawnedThisStep = 0;

            // Spawn trees from the queue with zero math:
            while (cluster.pendingSpawns.Count > 0 && spawnedThisStep < treesPerStep)
            {
                Vector3Int cell = cluster.pendingSpawns.Dequeue();
                string treeId = cluster.biome.treeIds[UnityEngine.Random.Range(0, cluster.biome.treeIds.Length)];
                TreeArtifact tree = ArtifactManager.Instance.Get<TreeArtifact>(treeId);

                // An unknown tree id still consumes the cell but does not count toward the
                // per-step limit.
                if (tree != null)
                {
                    InfiniteBox.Instance.Trees.SpawnTree(tree, cell, map.tilemap, _treesParent);
                    spawnedThisStep++;
                }
            }

            // Delete if cluster was completely finished
            if (cluster.pendingSpawns.Count == 0)
            {
                activeClusters.RemoveAt(i);
            }
        }
    }
}
