/*
 * Sends a builder to one of the province city planner's construction orders. On arrival it spawns
 * the building on the tile there, deducts its resource costs from the province inventory, and
 * removes the order. The order is chosen from the agent's name and kept until it is finished or
 * disappears from the planner. A Home build is recorded as the requester's "home".
 */
using System.Linq;
using UnityEngine;

public sealed class ConstructionWorkerBehavior : AIBehavior
{
    private ConstructionOrder? current;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        var province = agent.province;
        if (province == null || province.cityPlanner == null)
            return null;

        var orders = province.cityPlanner.Orders;
        if (orders.Count == 0)
            return null;

        if (current == null)
        {
            // The hash can be negative, and so can the remainder. Abs maps it into range: a hash
            // of -7 with 3 orders gives -1, which becomes index 1.
            int pick = (agent.agentName.GetHashCode()) % orders.Count;
            current = orders[Mathf.Abs(pick)];
        }

        // An order removed by someone else since it was picked is dropped, and the builder idles
        // this tick before picking again.
        if (!province.cityPlanner.Orders.Contains(current.Value))
        {
            current = null;
            return null;
        }

        var order = current.Value;
        Vector3 diff = agent.position - order.position;

        // Build when within about 0.71 units (squared distance below 0.5).
        if (diff.sqrMagnitude < 0.5f)
        {
            Build(agent, province, order);
            current = null;
            return null;
        }
        return new AIIntent
        {
            type = AIIntentType.CutTree,
            target = order.position,
            priority = 60f
        };
    }
    private void Build(Agent agent, Province province, ConstructionOrder order)
    {
        BuildingArtifact building = order.building;

        Vector3Int cell = MapGen.MapBox.instance.tilemap.WorldToCell(order.position);

        BuildingInstance instance =
            InfiniteBox.Instance.Buildings.SpawnBuilding(
                building,
                cell,
                MapGen.MapBox.instance.tilemap,
                null
            );
        // A failed spawn still removes the order, without charging resources or paying the
        // builder.
        if (instance == null)
        {
            province.cityPlanner.RemoveOrder(order);
            return;
        }
        // Costs are removed only after a successful spawn; the inventory is not checked here for
        // sufficient stock.
        for (int i = 0; i < building.resourcesToBuild.Count; i++)
        {
            ResourceCost cost = building.resourcesToBuild[i];
            ItemArtifact item = ArtifactManager.Instance.Get<ItemArtifact>(cost.id);
            province.inventory.Remove(item, cost.amount);
        }

        province.cityPlanner.buildings.Add(instance);
        ItemArtifact gold = ArtifactManager.Instance.Get<ItemArtifact>("gold");
        if (gold != null)
        {
            // The builder receives 1500 gold per finished building, but only if a "gold" item is
            // defined.
            agent.inventory.Add(gold, 1500);
        }
        if (order.requester != null && order.building.category == BuildingCategory.Home)
        {
            order.requester.blackboard.Set("home", instance);
        }

        province.cityPlanner.RemoveOrder(order);
    }
}
