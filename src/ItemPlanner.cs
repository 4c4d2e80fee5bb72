/*
 * Rebuilds the province's production queue from scratch every 15 seconds. PlanItems walks every
 * item artifact that has a recipe. It skips items already at the 75-unit target, items with no
 * existing building of the recipe's required id, and items whose ingredients are missing. For the
 * rest it queues one ProductionOrder per unit of the batch. Orders last only until the next pass
 * clears them or RemoveOrder takes one out.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemPlanner
{
    public readonly Province province;

    const int MIN_RESOURCE = 25;
    const int TARGET_RESOURCE = 75;

    private float timer;
    private const float PLAN_INTERVAL = 15f;

    public IReadOnlyList<ProductionOrder> Orders => orders;
    List<ProductionOrder> orders = new();

    public ItemPlanner(Province province)
    {
        this.province = province;
    }

    public void Tick(float dt)
    {
        timer -= dt;
        if (timer > 0) return;

        timer = PLAN_INTERVAL;
        PlanItems();
    }

    // ---------------------------
    // PLANNING
    // ---------------------------

    void PlanItems()
    {
        orders.Clear();

        var allItems = ArtifactManager.Instance.GetAll<ItemArtifact>();
        Inventory inventory = province.inventory;

        foreach (var item in allItems)
        {
            var recipe = item.recipe;
            if (recipe == null) continue;

            int current = inventory.GetCount(item);

            // Only queue if we need more stock
            if (current >= TARGET_RESOURCE)
                continue;

            var building = FindProductionBuilding(recipe.requiredBuilding);
            if (building == null) continue;

            // Calculate quantity to produce (aim for ~75, min 1, max 10 batch)
            int needed = TARGET_RESOURCE - current;
            // One fifth of the shortfall, clamped to 1..10: stock 40 gives 7 orders, stock 74
            // gives 1, and stock 0 gives 10.
            int batchSize = Mathf.Clamp(needed / 5, 1, 10);

            // Check ingredients
            if (!HasIngredients(recipe))
                continue;

            // Queue the batch
            for (int i = 0; i < batchSize; i++)
            {
                orders.Add(new ProductionOrder
                {
                    item = item,
                    building = building
                });
            }
        }
    }

    /// <summary>
    /// Checks each ingredient against one recipe's amount, not multiplied by the batch size.
    /// </summary>
    bool HasIngredients(ItemRecipe recipe)
    {
        Inventory inventory = province.inventory;

        foreach (var costItem in recipe.ingredients)
        {
            var resource = ArtifactManager.Instance.Get<ItemArtifact>(costItem.id);
            if (inventory.GetCount(resource) < costItem.amount)
                return false;
        }

        return true;
    }

    /// <summary>
    /// Returns the first building in the city planner's list whose artifact id matches; entries
    /// that are null or have no artifact are logged and skipped.
    /// </summary>
    BuildingInstance FindProductionBuilding(string id)
    {
        var buildings = province.cityPlanner.buildings;

        for (int i = 0; i < buildings.Count; i++)
        {
            BuildingInstance b = buildings[i];
            if (b == null)
            {
                Debug.LogWarning("[ItemPlanner] Found a null entry in the building list.");
                continue;
            }

            BuildingArtifact artifact = b.Artifact;
            if (artifact == null)
            {
                Debug.LogWarning($"[ItemPlanner] Building {b.gameObject.name} exists but its Artifact is null.");
                continue;
            }

            if (artifact.id == id)
                return b;
        }

        return null;
    }

    /// <summary>
    /// Removes the first equal entry, if there is one.
    /// </summary>
    public void RemoveOrder(ProductionOrder order)
    {
        orders.Remove(order);
    }
}
