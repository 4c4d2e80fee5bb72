using System.Linq;
using UnityEngine;

/// <summary>
/// Works the province's production orders, always starting from the first in the queue.
/// </summary>
public sealed class FactoryWorker : AIBehavior
{
    private ProductionOrder? current;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        var province = agent.province;
        if (province == null || province.itemPlanner == null)
            return null;

        var orders = province.itemPlanner.Orders;
        if (orders.Count == 0)
            return null;

        // An order crafted or dropped elsewhere meanwhile is given up for the first one still queued.
        if (current == null || !orders.Contains(current.Value))
            current = orders[0];

        var order = current.Value;
        Vector3 target = order.building.gameObject.transform.position;

        Vector3 diff = agent.position - target;

        // Crafts within about 0.71 units (0.5 squared) of the order's building.
        if (diff.sqrMagnitude < 0.5f)
        {
            Craft(agent, province, order);

            current = null;
            return null;
        }
        AIActivity.Set(agent, $"going to work on {order.item.displayName} at {order.building.Artifact.displayName}");

        return new AIIntent
        {
            type = AIIntentType.CutTree,
            target = order.building.gameObject.transform.position,
            priority = 60f
        };
    }
    /// <summary>
    /// Consumes every recipe ingredient from the province inventory, adds the result and removes
    /// the order. An order whose ingredients ran short is removed uncrafted.
    /// </summary>
    private void Craft(Agent agent, Province province, ProductionOrder order)
    {
        var recipe = order.item.recipe;

        if (recipe.ingredients.Exists(c => province.inventory.GetCount(ArtifactManager.Instance.Get<ItemArtifact>(c.id)) < c.amount))
        {
            province.itemPlanner.RemoveOrder(order);
            return;
        }

        for (int i = 0; i < recipe.ingredients.Count; i++)
        {
            ItemCost cost = recipe.ingredients[i];
            ItemArtifact item = ArtifactManager.Instance.Get<ItemArtifact>(cost.id);
            province.inventory.Remove(item, cost.amount);
        }

        province.inventory.Add(order.item, recipe.resultAmount);

        province.itemPlanner.RemoveOrder(order);
    }
}
