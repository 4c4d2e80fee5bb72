/*
 * Stores named int, float or string stats in a list searched by name, and merges whole stat sets
 * by adding or subtracting. Each Stat carries all three value fields, and its type only decides
 * which one GetValue returns.
 */
using System.Collections.Generic;

[System.Serializable]
public class Stat
{
    public string name;        // e.g. "speed", "strength"
    public StatType type;       // Int or Float
    public int intValue;       // used when type == StatType.Int
    public float floatValue;     // used when type == StatType.Float
    public string stringValue; // used when type == StatType.String

    // Convenience constructors
    public Stat(string name, int value) { this.name = name; type = StatType.Int; intValue = value; }
    public Stat(string name, float value) { this.name = name; type = StatType.Float; floatValue = value; }
    public Stat(string name, string value) { this.name = name; type = StatType.String; stringValue = value; }

    public Stat Clone()
    {
        // The constructor sets an Int type and intValue, then the initializer overwrites the type
        // and copies the float and string fields, so the clone matches every field.
        return new Stat(name, intValue)
        {
            type = type,
            floatValue = floatValue,
            stringValue = stringValue
        };
    }

    // Safe getter
    public object GetValue()
    {
        return type switch
        {
            StatType.Int => intValue,
            StatType.Float => floatValue,
            _ => stringValue
        };
    }
}

[System.Serializable]
public class Stats
{
    // ── Core collection ─────────────────────────────────────────────────
    public List<Stat> values = new();

    // ── API ──────────────────────────────────────────────────────────────
    public void Set(string name, int value)
    {
        // Updating an existing stat writes only the int field and leaves its type unchanged; a new
        // name is appended as an Int stat.
        var existing = values.Find(s => s.name == name);
        if (existing != null) existing.intValue = value;
        else values.Add(new Stat(name, value));
    }

    public void Set(string name, float value)
    {
        var existing = values.Find(s => s.name == name);
        // Setting a float on a stat created as Int stores floatValue, while GetValue keeps
        // returning intValue.
        if (existing != null) existing.floatValue = value;
        else values.Add(new Stat(name, value));
    }

    public void Set(string name, string value)
    {
        var existing = values.Find(s => s.name == name);
        if (existing != null) existing.stringValue = value;
        else values.Add(new Stat(name, value));
    }


    // Merge ADD another Stats (sum)
    public void Add(Stats other)
    {
        if (other == null) return;
        foreach (var os in other.values)
        {
            // Both numeric fields are summed whatever the stat's type; string values are never
            // merged.
            var ours = Get(os.name);
            if (ours is not null)
            {
                ours.intValue += os.intValue;
                ours.floatValue += os.floatValue;
            }
            else
            {
                // Unknown names are added as clones, so the two sets do not share Stat objects.
                values.Add(os.Clone());
            }
        }
    }

    // Merge SUBTRACT another Stats
    public void Subtract(Stats other)
    {
        if (other == null) return;
        foreach (var os in other.values)
        {
            // Names missing here are skipped, so subtracting never adds stats.
            var ours = Get(os.name);
            if (ours is not null)
            {
                ours.intValue -= os.intValue;
                ours.floatValue -= os.floatValue;
            }
        }
    }

    public Stat Get(string name)
    {
        // With duplicate names, the first one in the list wins.
        return values.Find(s => s.name == name);
    }
    /// <summary>
    /// Missing stats read as 0, 0f or null.
    /// </summary>
    public int GetInt(string name) => Get(name)?.intValue ?? 0;
    public float GetFloat(string name) => Get(name)?.floatValue ?? 0f;
    public string GetString(string name) => Get(name)?.stringValue;
}
