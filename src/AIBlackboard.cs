using System.Collections.Generic;

public class AIBlackboard
{
    /// <summary>
    /// Values are stored as object, so value types are boxed on Set.
    /// </summary>
    Dictionary<string, object> data = new();

    public void Set<T>(string key, T value)
    {
        data[key] = value;
    }

    public bool TryGet<T>(string key, out T value)
    {
        // The stored runtime type must match T. A mismatch reports false with default, just like a
        // missing key.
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
