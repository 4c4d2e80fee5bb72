/*
 * Keeps one building per tilemap cell and handles spawning, removal and saving of those buildings.
 * SpawnBuilding builds a GameObject with a sprite from Resources, places it at the cell centre,
 * records a BuildingInstance under that cell and attaches a BuildingView. Saving goes through
 * PreSave and then SaveData, which writes each building's artifact id and cell as JSON. Loading
 * goes through ClearForLoad, which destroys the live objects, then LoadInstantiate, which respawns
 * buildings from the JSON through SpawnBuilding, then LoadResolve, which drops the cached save
 * list.
 */
using System;
using System.Collections.Generic;
using MapGen;
using UnityEngine;
using UnityEngine.Tilemaps;

/// <summary>
/// Manages building instances on the tilemap: spawning, removal, and data queries.
/// Attaches a BuildingView to each spawned building.
/// </summary>
public class BuildingManager : InfiniteManager
{
    /// <summary>
    /// Keyed by the cell a building was spawned on. SpawnBuilding refuses an occupied cell, so a
    /// cell never holds two buildings.
    /// </summary>
    private readonly Dictionary<Vector3Int, BuildingInstance> _buildings
        = new Dictionary<Vector3Int, BuildingInstance>();

    public int TotalBuildings => _buildings.Count;

    // ─── Save cache ──────────────────────────────────────────────────────────
    private List<BuildingSaveData> _loadedDataCache;

    // ─── Init ────────────────────────────────────────────────────────────────

    public override void Init()
    {
        // Tries an object named BuildingsParent first, then Buildings. If neither exists,
        // buildingsParent keeps whatever value it already had, which may be null; in that case
        // spawned buildings stay unparented at scene root.
        var buildingsParent = GameObject.Find("BuildingsParent") ?? GameObject.Find("Buildings");
        if (buildingsParent != null) this.buildingsParent = buildingsParent.transform;
    }

    public Transform buildingsParent;
    // ─── Core API ────────────────────────────────────────────────────────────

    /// <summary>
    /// Spawns a building from a BuildingArtifact at the given cell on the tilemap.
    /// </summary>
    public BuildingInstance SpawnBuilding(BuildingArtifact Artifact, Vector3Int cellPos, Tilemap tilemap, Transform parent = null)
    {
        // An occupied cell returns null without creating anything. LoadInstantiate relies on this
        // null to skip registering a duplicate.
        if (_buildings.ContainsKey(cellPos)) return null;

        // An explicit parent wins; otherwise the parent found in Init is used.
        if (parent == null) parent = this.buildingsParent;

        Vector3 worldPos = tilemap.GetCellCenterWorld(cellPos);
        GameObject go = new GameObject("building_" + Artifact.id);

        var sr = go.AddComponent<SpriteRenderer>();
        sr.sprite = LoadBuildingSprite(Artifact.id);
        sr.sortingOrder = 20;

        if (parent != null) go.transform.SetParent(parent);
        // The world position is assigned after SetParent, so the parent's transform does not shift
        // the building off its cell centre. The z sits 0.05 below the tilemap's z.
        worldPos.z = tilemap.transform.position.z - 0.05f;
        go.transform.position   = worldPos;
        go.transform.localScale = Vector3.one * 16f;

        var instance = new BuildingInstance(Artifact, go, cellPos);
        // Stored before the view is attached, so the building is already findable by
        // TryGetBuilding when BuildingView.Init runs.
        _buildings[cellPos] = instance;

        var view = go.AddComponent<BuildingView>();
        view.Init(instance);

        return instance;
    }

    public bool TryGetBuilding(Vector3Int cell, out BuildingInstance building)
        => _buildings.TryGetValue(cell, out building);

    public void RemoveBuilding(Vector3Int cell)
    {
        if (!_buildings.TryGetValue(cell, out var b)) return;
        // Destroy only takes effect at the end of the frame, but the entry is removed right away,
        // so the cell can take a new building in the same frame.
        if (b.gameObject != null) UnityEngine.Object.Destroy(b.gameObject);
        _buildings.Remove(cell);
    }

    private Sprite LoadBuildingSprite(string buildingId)
    {
        // For id "farm" the path is "Buildings/farm/main". A missing sprite only logs a warning,
        // and the building still spawns with an empty renderer.
        var spr = Resources.Load<Sprite>($"Buildings/{buildingId}/main");
        if (spr == null)
            Debug.LogWarning($"Building sprite not found: Buildings/{buildingId}/main");
        return spr;
    }

    // ─── Save / Load ─────────────────────────────────────────────────────────

    public override void PreSave(SaveContext context)
    {
        // Gives every building an id in the shared context before any manager serializes, even
        // though SaveData itself writes only the artifact id and the cell.
        foreach (var kvp in _buildings)
            context.GetOrAssignId(kvp.Value);
    }

    public override string SaveData(SaveContext context)
    {
        var data = new BuildingManagerSaveData { buildings = new List<BuildingSaveData>() };
        foreach (var kvp in _buildings)
        {
            data.buildings.Add(new BuildingSaveData
            {
                artifactId = kvp.Value.Artifact.id,
                cellPos    = kvp.Key
            });
        }
        // Produces an object with one "buildings" array whose entries each hold artifactId and
        // cellPos.
        return JsonUtility.ToJson(data);
    }

    public override void ClearForLoad()
    {
        foreach (var kvp in _buildings)
            if (kvp.Value.gameObject != null)
                UnityEngine.Object.Destroy(kvp.Value.gameObject);
        _buildings.Clear();
    }

    public override void LoadInstantiate(SaveContext context, string jsonData)
    {
        var wrapper = JsonUtility.FromJson<BuildingManagerSaveData>(jsonData);
        // A null wrapper or a null list both leave the cache null.
        _loadedDataCache = wrapper?.buildings;
        // An empty blob leaves the manager empty instead of throwing.
        if (_loadedDataCache == null) return;

        var tilemap = MapBox.instance.tilemap;
        foreach (var bData in _loadedDataCache)
        {
            // Entries whose artifact id no longer resolves are skipped without a warning.
            var artifact = ArtifactManager.Instance.Get<BuildingArtifact>(bData.artifactId);
            if (artifact == null) continue;
            var instance = SpawnBuilding(artifact, bData.cellPos, tilemap, this.buildingsParent);
            // Registers each respawned building under its context id, so later load steps can look
            // it up.
            if (instance != null)
                context.RegisterLoadedObject(context.GetOrAssignId(instance), instance);
        }
    }

    public override void LoadResolve(SaveContext context)
    {
        // The cached list is needed only during LoadInstantiate, so it is released once loading
        // resolves.
        _loadedDataCache = null;
    }
}
