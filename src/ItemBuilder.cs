/*
 * Builds an ItemArtifact: name, description, icon, item type, stats and an optional recipe.
 */
using UnityEngine;

public class ItemBuilder : ArtifactBuilder<ItemBuilder, ItemArtifact>
{
    public ItemBuilder(string id) : base(new ItemArtifact(id))
    {
    }

	public ItemBuilder SetName(string name) { instance.displayName = name; return this; }
	public ItemBuilder SetDescription(string desc) { instance.description = desc; return this; }
    public ItemBuilder SetIcon(Sprite icon) { instance.icon = icon; return this; }
    public ItemBuilder SetType(ItemType type) { instance.type = type; return this; }
    /// <summary>
    /// Only int and float stats have overloads here; there is no string overload as in the agent
    /// and building builders.
    /// </summary>
    public ItemBuilder SetStat(string stat, int value) { instance.stats.Set(stat, value); return this; }
    public ItemBuilder SetStat(string stat, float value) { instance.stats.Set(stat, value); return this; }
    
    // Recipes
    public ItemBuilder SetRecipe(ItemRecipe recipe) { instance.recipe = recipe; return this; }
}
