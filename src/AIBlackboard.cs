/*
 * Keeps an agent's values of any type by key and carries the plain ones through Unity
 * serialization. Before a save, each list pair is refilled from the entries whose value has that
 * type, and each building is saved as its cell. After a load, the plain values are put back.
 * Buildings are linked again only when ResolveBuildings runs.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AIBlackboard : ISerializationCallbackReceiver
{
    /// <summary>
    /// Values are stored boxed, so the type they were stored as decides which TryGet&lt;T&gt; calls
    /// can read them.
    /// </summary>
    Dictionary<string, object> data = new();

    // JsonUtility writes no dictionary, so a save carries the plain values in parallel lists, keys
    // beside values, one pair a type, and a building by its cell; references to agents and intents
    // are not saved.
    [SerializeField] List<string> boolKeys = new(), intKeys = new(), floatKeys = new(), stringKeys = new(), vectorKeys = new(), cellKeys = new();
    [SerializeField] List<bool> bools = new();
    [SerializeField] List<int> ints = new();
    [SerializeField] List<float> floats = new();
    [SerializeField] List<string> strings = new();
    [SerializeField] List<Vector3> vectors = new();
    [SerializeField] List<Vector3Int> cells = new();
    [SerializeField] List<string> buildingKeys = new();
    [SerializeField] List<Vector3Int> buildingCells = new();

    public void OnBeforeSerialize()
    {
        Take(boolKeys, bools); Take(intKeys, ints); Take(floatKeys, floats);
        Take(stringKeys, strings); Take(vectorKeys, vectors); Take(cellKeys, cells);
        Take<BuildingInstance, Vector3Int>(buildingKeys, buildingCells, building => building.CellPosition);
    }

    public void OnAfterDeserialize()
    {
        // Keys are paired with values by index, so each key list must be as long as its value
        // list.
        Put(boolKeys, bools); Put(intKeys, ints); Put(floatKeys, floats);
        Put(stringKeys, strings); Put(vectorKeys, vectors); Put(cellKeys, cells);
    }

    /// <summary>
    /// Links the saved buildings back by their cells, once a load has placed the buildings.
    /// </summary>
    public void ResolveBuildings()
    {
        // A saved cell with no building found there is skipped.
        for (int i = 0; i < buildingKeys.Count; i++)
            if (InfiniteBox.Instance.Buildings.TryGetBuilding(buildingCells[i], out var building))
                data[buildingKeys[i]] = building;
    }

    void Take<T>(List<string> keys, List<T> values) => Take<T, T>(keys, values, value => value);

    void Take<T, TSaved>(List<string> keys, List<TSaved> values, System.Func<T, TSaved> save)
    {
        keys.Clear();
        values.Clear();
        foreach (var entry in data)
        {
            // A boxed value matches only its own type, so an int entry goes to ints and never to
            // floats.
            if (entry.Value is T value)
            {
                keys.Add(entry.Key);
                values.Add(save(value));
            }
        }
    }

    void Put<T>(List<string> keys, List<T> values)
    {
        for (int i = 0; i < keys.Count; i++)
            data[keys[i]] = values[i];
    }

    public void Set<T>(string key, T value)
    {
        data[key] = value;
    }

    public bool TryGet<T>(string key, out T value)
    {
        // A missing key or a value of another type returns false and sets value to default; a key
        // set to 3 as an int fails when read as a float.
        if (data.TryGetValue(key, out var obj) && obj is T t)
        {
            value = t;
            return true;
        }
        value = default;
        return false;
    }

    public bool Remove(string key)
    {
        return data.Remove(key);
    }

    public void Clear()
    {
        data.Clear();
    }
}
