using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One ingredient id and amount in a recipe.
/// </summary>
[System.Serializable]
public class ItemCost
{
    public string id;
    public int amount;
}

/// <summary>
/// Crafting recipe; requiredBuilding may be left empty.
/// </summary>
[System.Serializable]
public class ItemRecipe
{
    public string resultItem;
    public int resultAmount = 1;
    public string requiredBuilding; // Optional: id of a crafting station
    public List<ItemCost> ingredients = new();
}

/// <summary>
/// Definition of an item and its optional recipe.
/// </summary>
[System.Serializable]
public class ItemArtifact : Artifact
{
    // Core Identity and Display
    public string displayName;
    public string description;
    public Sprite icon;
    public ItemType type;

    // Core Stats and Crafting
    public ItemRecipe recipe;
    public Stats stats = new();

    public ItemArtifact(string id) : base(id) { }
}
