/*
 * Maps objects to integer ids both ways, so saved records can refer to each other by number.
 * Saving assigns ids on first sight, loading records the ids read from the save, and GetObject
 * turns ids back into objects. Id 0 stands for null.
 */
using System.Collections.Generic;

public class SaveContext
{
    public Dictionary<object, int> ObjectToId { get; private set; } = new();
    public Dictionary<int, object> IdToObject { get; private set; } = new();
    private int nextId = 1;

    public int GetOrAssignId(object obj)
    {
        if (obj == null) return 0; // Null ID
        if (!ObjectToId.TryGetValue(obj, out int id))
        {
            // Ids start at 1, so 0 stays free to mean null.
            id = nextId++;
            ObjectToId[obj] = id;
            IdToObject[id] = obj;
        }
        return id;
    }

    public void RegisterLoadedObject(int id, object obj)
    {
        if (id == 0 || obj == null) return;
        IdToObject[id] = obj;
        ObjectToId[obj] = id;
        // This moves nextId past loaded ids so later assignments cannot reuse one. Loading id 7
        // sets nextId to 8.
        if (id >= nextId) nextId = id + 1;
    }

    public T GetObject<T>(int id) where T : class
    {
        if (id == 0) return null;
        // A wrong type T gives null, the same as an unknown id.
        if (IdToObject.TryGetValue(id, out var obj)) return obj as T;
        return null;
    }
}
