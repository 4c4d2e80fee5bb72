/*
 * Owns every spawned tree, indexed by cell in _trees and by 16×16-cell bucket in _treeBuckets so
 * nearest-tree searches scan only nearby buckets. SpawnTree builds the sprite object and adds the
 * tree to both indexes, and RemoveTree takes it out of both. DamageTree lowers health; at zero it
 * may give gold, spawns the tree's resource drops and removes it. LateTick destroys shadow objects
 * for off-screen trees, or for all trees in FarMode. Loading is two-phase: LoadInstantiate
 * respawns trees and registers them, then LoadResolve, which must run afterwards, reconnects each
 * tree's chopper.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Tilemaps;

public class TreeManager : InfiniteManager
{

    private Camera cam;
    private Plane[] frustumPlanes;
    /// <summary>
    /// Primary index by cell. Damage, save, load and the shadow pass all look up or iterate here.
    /// </summary>
    public Dictionary<Vector3Int, TreeInstance> _trees = new Dictionary<Vector3Int, TreeInstance>();
    public Color shadowColor = new Color(0.05f, 0.1f, 0.05f, 0.4f);
    public Vector2 shadowOffset = new Vector2(0f, -0.25f);
    public float shadowScaleMultiplier = 0.75f;
    /// <summary>
    /// Spatial index from bucket coordinates to trees, kept in step with _trees by SpawnTree,
    /// RemoveTree and the clear methods.
    /// </summary>
    private readonly Dictionary<Vector2Int, List<TreeInstance>> _treeBuckets = new();
    private readonly int bucketSize = 16;
    public override void Init()
    {
        cam = Camera.main;
    }

    public override void Cleanup()
    {
        _trees.Clear();
        _treeBuckets.Clear();
    }

    public override void LateTick(float dt)
    {
        // cam comes from Init, so the tick does nothing until Init has run with a main camera
        // present.
        if (LightEngine.Instance == null || cam == null)
            return;
        if (RenderModeSystem.Instance != null && RenderModeSystem.Instance.CurrentMode == GameRenderMode.FarMode)
        {
            foreach (KeyValuePair<Vector3Int, TreeInstance> item in _trees)
            {
                TreeInstance value = item.Value;
                if (value.shadowObject != null)
                {
                    Object.Destroy(value.shadowObject);
                    value.shadowObject = null;
                    value.shadowRenderer = null;
                }
            }
            return;
        }
        // Recomputed every tick because the camera can move.
        frustumPlanes = GeometryUtility.CalculateFrustumPlanes(cam);
        foreach (KeyValuePair<Vector3Int, TreeInstance> item in _trees)
        {
            TreeInstance value = item.Value;
            if (value.gameObject == null)
                continue;
            Bounds bounds = value.gameObject.GetComponent<SpriteRenderer>().bounds;
            bool visible = GeometryUtility.TestPlanesAABB(frustumPlanes, bounds);
            // Only removes shadows for trees outside the view; this pass creates none.
            if (!visible && value.shadowObject != null)
            {
                Object.Destroy(value.shadowObject);
                value.shadowObject = null;
                value.shadowRenderer = null;
            }
        }
    }
    public void SpawnTree(TreeArtifact Artifact, Vector3Int cellPos, Tilemap tilemap, Transform parent)
    {
        Vector3 cellCenterWorld = tilemap.GetCellCenterWorld(cellPos);
        GameObject gameObject = new GameObject("tree_" + Artifact.id);
        SpriteRenderer spriteRenderer = gameObject.AddComponent<SpriteRenderer>();
        spriteRenderer.sprite = Artifact.sprite;
        spriteRenderer.sortingLayerName = "EZ";
        // Lower trees draw in front: y = 2.5 gives 1000 − 250 = 750, while y = −3 gives 1300.
        spriteRenderer.sortingOrder = 1000 - (int)(cellCenterWorld.y * 100f);
        gameObject.AddComponent<TreeView>();
        BiomeArtifact biomeAtCell = MapGen.MapBox.instance.GetBiomeAtCell(cellPos);
        if (biomeAtCell != null)
        {
            Color farColor = biomeAtCell.FarColor;
            farColor.a = 1f;
            // Tints 15% toward the biome's far color, with alpha forced to 1 so the tree stays
            // opaque.
            spriteRenderer.color = Color.Lerp(Color.white, farColor, 0.15f);
        }
        if (parent != null)
            gameObject.transform.SetParent(parent);
        // Placed 0.1 below the tilemap's z.
        cellCenterWorld.z = tilemap.transform.position.z - 0.1f;
        gameObject.transform.position = cellCenterWorld;
        TreeInstance treeInstance = new TreeInstance(Artifact, gameObject, Artifact.maxHealth, cellPos);
        _trees[cellPos] = treeInstance;
        SizeArtifact sizeArtifact = null;
        if (!string.IsNullOrEmpty(Artifact.sizeid))
            sizeArtifact = ArtifactManager.Instance.Get<SizeArtifact>(Artifact.sizeid);
        float adultSize = ((sizeArtifact != null) ? sizeArtifact.adultSize : 1f);
        // An adultSize of 1.5 gives scale 24; without a size artifact the scale is 16.
        gameObject.transform.localScale = Vector3.one * (16f * adultSize);
        Vector2Int bucket = GetBucket(cellPos);
        if (!_treeBuckets.TryGetValue(bucket, out var value))
        {
            value = new List<TreeInstance>();
            _treeBuckets[bucket] = value;
        }
        value.Add(treeInstance);
    }
    /// <summary>
    /// Floored as in FindNearestTree, so cells -16..-1 map to bucket -1 and 0..15 to bucket 0.
    /// </summary>
    private Vector2Int GetBucket(Vector3Int cellPos)
        => new Vector2Int(Mathf.FloorToInt((float)cellPos.x / bucketSize), Mathf.FloorToInt((float)cellPos.y / bucketSize));

    /// <summary>
    /// Scans only the cell's own bucket and keeps exact cell matches, including z.
    /// </summary>
    public List<TreeInstance> GetTreesByTile(Vector3Int cellPosition)
    {
        Vector2Int bucket = GetBucket(cellPosition);
        if (_treeBuckets.TryGetValue(bucket, out var list))
        {
            var result = new List<TreeInstance>();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].CellPosition == cellPosition)
                    result.Add(list[i]);
            }
            return result;
        }
        return new List<TreeInstance>();
    }

    public TreeInstance FindNearestTree(Agent agent, float detectionRange)
    {
        // Starting at range squared means only trees strictly inside the range can win.
        float closestDistSq = detectionRange * detectionRange;
        TreeInstance nearestTree = null;

        Vector3Int agentCell = MapGen.MapBox.instance.tilemap.WorldToCell(agent.position);
        Vector2Int agentBucket = new Vector2Int(
            Mathf.FloorToInt((float)agentCell.x / bucketSize),
            Mathf.FloorToInt((float)agentCell.y / bucketSize)
        );

        // A range of 20 gives 2 buckets each way, so 5×5 buckets are scanned. Corner trees beyond
        // range are filtered out by the distance test.
        int radiusBuckets = Mathf.CeilToInt(detectionRange / bucketSize);

        for (int x = agentBucket.x - radiusBuckets; x <= agentBucket.x + radiusBuckets; ++x)
        {
            for (int y = agentBucket.y - radiusBuckets; y <= agentBucket.y + radiusBuckets; ++y)
            {
                Vector2Int bucket = new Vector2Int(x, y);
                if (!_treeBuckets.TryGetValue(bucket, out var treesInBucket))
                    continue;

                for (int i = 0; i < treesInBucket.Count; ++i)
                {
                    TreeInstance tree = treesInBucket[i];
                    // Trees claimed by another agent are skipped; the agent's own claimed tree
                    // stays eligible.
                    if (tree.currentChopper != null && tree.currentChopper != agent)
                        continue;

                    float distSq = AIUtils.Distance2DSqr(agent.position, tree.Position);
                    if (distSq < closestDistSq)
                    {
                        closestDistSq = distSq;
                        nearestTree = tree;
                    }
                }
            }
        }

        return nearestTree;
    }

    public void RemoveTree(TreeInstance tree)
    {
        _trees.Remove(tree.CellPosition);
        tree.currentChopper = null;
        if (tree.gameObject != null)
            Object.Destroy(tree.gameObject);
        Vector2Int bucket = GetBucket(tree.CellPosition);
        if (_treeBuckets.TryGetValue(bucket, out var list))
        {
            list.Remove(tree);
            // Empty buckets are dropped so the dictionary does not fill with empty lists.
            if (list.Count == 0)
                _treeBuckets.Remove(bucket);
        }
    }

    public void DamageTree(Vector3Int pos, int dmg, TreeInstance tree, Agent agent = null)
    {
        // Health, shake and fall-over apply to the instance found at pos, while resource drops and
        // removal use the tree argument.
        if (!_trees.TryGetValue(pos, out TreeInstance inst))
            return;
        inst.health -= dmg;
        inst.Shake();

        if (inst.health <= 0)
        {
            // Gives 1500 gold only when the agent has a province and a "gold" item artifact
            // exists.
            if (agent?.province != null)
            {
                ItemArtifact gold = ArtifactManager.Instance.Get<ItemArtifact>("gold");
                if(gold !=null)
                agent.inventory.Add(gold, 1500);
            }
            inst.FallOver();
            OnTreeDestroyed(tree);
            RemoveTree(tree);
        }
    }

    private void OnTreeDestroyed(TreeInstance tree)
    {
        if (tree.Artifact == null)
            return;
        // Each drop entry spawns its amount as separate pickups at the tree position; an amount of
        // 3 makes three Spawn calls.
        for (int i = 0; i < tree.Artifact.resourcesToAdd.Count; i++)
        {
            ResourceDrop resourceDrop = tree.Artifact.resourcesToAdd[i];
            ItemArtifact item = ArtifactManager.Instance.Get<ItemArtifact>(resourceDrop.itemId);
            if (item != null)
            {
                for (int j = 0; j < resourceDrop.amount; j++)
                {
                    ResourceDropSpawner.Spawn(item, tree.Position);
                }
            }
        }
    }
    // === SAVE / LOAD ===
    public override void PreSave(SaveContext context)
    {
        // Gives every tree an id in the context before SaveData runs.
        foreach (KeyValuePair<Vector3Int, TreeInstance> tree in _trees)
            context.GetOrAssignId(tree.Value);
    }

    public override string SaveData(SaveContext context)
    {
        TreeManagerSaveData data = new TreeManagerSaveData
        {
            savedTrees = new List<TreeSaveData>()
        };
        foreach (KeyValuePair<Vector3Int, TreeInstance> tree in _trees)
        {
            data.savedTrees.Add(new TreeSaveData
            {
                artifactId = tree.Value.Artifact.id,
                health = tree.Value.health,
                cellPosition = tree.Value.CellPosition,
                currentChopperAgentRefId = context.GetOrAssignId(tree.Value.currentChopper)
            });
        }
        // JsonUtility cannot serialize a bare list, hence the wrapper object.
        return JsonUtility.ToJson(data);
    }

    public override void ClearForLoad()
    {
        // Destroys both the tree and shadow GameObjects before clearing the indexes.
        foreach (KeyValuePair<Vector3Int, TreeInstance> tree in _trees)
        {
            if (tree.Value.gameObject != null)
                Object.Destroy(tree.Value.gameObject);
            if (tree.Value.shadowObject != null)
                Object.Destroy(tree.Value.shadowObject);
        }
        _trees.Clear();
        _treeBuckets.Clear();
    }
    private List<TreeSaveData> _loadedDataCache;

    public override void LoadInstantiate(SaveContext context, string jsonData)
    {
        TreeManagerSaveData data = JsonUtility.FromJson<TreeManagerSaveData>(jsonData);
        // Kept between the two load phases so LoadResolve can read the chopper ids.
        _loadedDataCache = data.savedTrees;
        if (_loadedDataCache == null) return;

        Tilemap tilemap = MapGen.MapBox.instance.tilemap;
        // Found by name; SpawnTree accepts a null parent.
        Transform treeParent = GameObject.Find("Trees")?.transform;

        foreach (var savedData in _loadedDataCache)
        {
            TreeArtifact artifact = ArtifactManager.Instance.Get<TreeArtifact>(savedData.artifactId);
            if (artifact != null)
            {
                SpawnTree(artifact, savedData.cellPosition, tilemap, treeParent);
                if (_trees.TryGetValue(savedData.cellPosition, out var tree))
                {
                    // Restores saved health over the maxHealth that SpawnTree assigned.
                    tree.health = savedData.health;
                    context.RegisterLoadedObject(context.GetOrAssignId(tree), tree);
                }
            }
        }
    }

    /// <summary>
    /// Runs after every saver has registered its loaded objects, so chopper agents can be found by
    /// id.
    /// </summary>
    public override void LoadResolve(SaveContext context)
    {
        if (_loadedDataCache == null) return;
        foreach (var data in _loadedDataCache)
        {
            if (_trees.TryGetValue(data.cellPosition, out var tree))
            {
                tree.currentChopper = context.GetObject<Agent>(data.currentChopperAgentRefId);
            }
        }
        // Released once choppers are linked; a second call returns early.
        _loadedDataCache = null;
    }
}

/// <summary>
/// Per-tree state shared by the manager, the map lookup and the TreeView component on the tree's
/// GameObject.
/// </summary>
public class TreeInstance
{
    public TreeArtifact Artifact;
    public GameObject gameObject;
    public int health;
    public Vector3 Position;
    public Vector3Int CellPosition;
    public GameObject shadowObject;
    public SpriteRenderer shadowRenderer;
    private Coroutine _shakeCoroutine;
    public TreeView TreeComponent;
    public Agent currentChopper;

    public TreeInstance(TreeArtifact a, GameObject go, int hp, Vector3Int cellPos)
    {
        this.Artifact = a;
        gameObject = go;
        TreeComponent = go.GetComponent<TreeView>();
        health = hp;
        // Captured once at construction and not updated if the GameObject moves later.
        Position = go.transform.position;
        CellPosition = cellPos;
        currentChopper = null;
    }

    /// <summary>
    /// Does nothing when the GameObject has no TreeView.
    /// </summary>
    public void Shake()
        => TreeComponent?.Shake();

    public void FallOver()
        => TreeComponent?.FallOver();
}
