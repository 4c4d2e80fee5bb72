/*
 * Keeps a list of the resource drop views in the world and saves and restores them. Drops come and
 * go through Register and Unregister. Saving writes each drop's item id and world position.
 * Loading destroys the current drop objects and spawns new ones through ResourceDropSpawner.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Manages all resource drops.
/// </summary>
public class ResourceDropManager : InfiniteManager
{
    private readonly List<ResourceDropView> drops = new List<ResourceDropView>();

    public override void Init() { }
    
    public override void Cleanup()
    {
        drops.Clear();
    }

    /// <summary>
    /// Registering a drop that is already in the list does nothing, so each drop appears once.
    /// </summary>
    public void Register(ResourceDropView drop)
    {
        if (!drops.Contains(drop))
            drops.Add(drop);
    }

    public void Unregister(ResourceDropView drop)
    {
        drops.Remove(drop);
    }

    public IReadOnlyList<ResourceDropView> GetAllDrops() => drops;

    #region serialization

    public override void PreSave(SaveContext context) { }

    public override string SaveData(SaveContext context)
    {
        ResourceDropManagerSaveData data = new ResourceDropManagerSaveData();
        data.savedDrops = new List<ResourceDropSaveData>();

        for (int i = 0; i < drops.Count; i++)
        {
            ResourceDropView drop = drops[i];
            // Skips null entries, which includes destroyed Unity objects, and drops without an
            // item or item id.
            if (drop == null || drop.GetItem() == null || drop.GetItem().id == null) continue;

            data.savedDrops.Add(new ResourceDropSaveData
            {
                itemId = drop.GetItem().id,
                position = drop.transform.position
            });
        }

        return JsonUtility.ToJson(data);
    }

    public override void ClearForLoad()
    {
        // Destroys each drop's game object and then empties the list in one step.
        for (int i = drops.Count - 1; i >= 0; i--)
        {
            if (drops[i] != null && drops[i].gameObject != null)
            {
                UnityEngine.Object.Destroy(drops[i].gameObject);
            }
        }
        drops.Clear();
    }

    public override void LoadInstantiate(SaveContext context, string jsonData)
    {
        ResourceDropManagerSaveData data = JsonUtility.FromJson<ResourceDropManagerSaveData>(jsonData);
        if (data.savedDrops == null) return;

        foreach (ResourceDropSaveData dropData in data.savedDrops)
        {
            // Unknown item ids are skipped, and spawned drops are not added to the list here.
            ItemArtifact itemArtifact = ArtifactManager.Instance.Get<ItemArtifact>(dropData.itemId);
            if (itemArtifact != null)
            {
                ResourceDropSpawner.Spawn(itemArtifact, dropData.position);
            }
        }
    }

    public override void LoadResolve(SaveContext context)
    {
    }

    #endregion
}
