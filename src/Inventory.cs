/*
 * Keeps a count per item artifact and hands out stack lists as snapshots.
 */
using System.Collections.Generic;

public class Inventory
{
    private readonly Dictionary<ItemArtifact, int> _items = new();

    // ── API ──────────────────────────────────────────────────────────────
    public void Add(ItemArtifact item, int amount = 1)
    {
        // Null items and non-positive amounts are ignored without any change.
        if (item == null || amount <= 0) return;
        if (_items.ContainsKey(item)) _items[item] += amount;
        else _items[item] = amount;
    }

    public bool Remove(ItemArtifact item, int amount = 1)
    {
        // Fails without changing anything when the item is absent or has fewer than amount;
        // removing 5 from a count of 5 deletes the entry.
        if (!_items.TryGetValue(item, out int current) || current < amount)
            return false;

        current -= amount;
        if (current <= 0) _items.Remove(item);
        else _items[item] = current;
        return true;
    }

    public int GetCount(ItemArtifact item) =>
        _items.TryGetValue(item, out int c) ? c : 0;

    public bool HasItem(ItemArtifact item) => _items.ContainsKey(item) && _items[item] >= 0;

    // For UI / debug
    public IReadOnlyDictionary<ItemArtifact, int> Items => _items;

    public List<ItemStack> GetAllItems()
    {
        // Builds new ItemStack objects, so callers can add to or remove from the inventory while
        // looping over the result.
        List<ItemStack> stacks = new();
        foreach (var kvp in _items)
        {
            stacks.Add(new ItemStack(kvp.Key, kvp.Value));
        }
        return stacks;
    }
}

public class ItemStack
{
    public ItemArtifact Artifact;
    public int amount;

    public ItemStack(ItemArtifact Artifact, int amount)
    {
        this.Artifact = Artifact;
        this.amount = amount;
    }
}
