/*
 * Moves an agent toward the nearest resource drop within detectionRange at priority 15. Within
 * pickupRange it adds one of the drop's item to the agent and removes the drop.
 */
using UnityEngine;

public class ResourceGatherBehavior : AIBehavior
{
    public float detectionRange = 5f;
    public float pickupRange = 0.5f;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        dt *= Calenda.TimeScale;

        ResourceDropView drop = FindNearestDrop(agent);
        if (drop == null) return null;

        var diff = agent.position - drop.transform.position;
        // Pickup happens when the distance is at most pickupRange, 0.5 units by default.
        if (diff.sqrMagnitude <= pickupRange * pickupRange)
        {
            PickUp(agent, drop);
            return null;
        }

        AIActivity.Set(agent, $"heading to {drop.name}");

        return new AIIntent
        {
            type = AIIntentType.CutTree,
            target = drop.transform.position,
            priority = 15f
        };
    }

    private ResourceDropView FindNearestDrop(Agent agent)
    {
        var drops = InfiniteBox.Instance.ResourceDrops.GetAllDrops();
        // The strict < excludes drops exactly at detectionRange and keeps the first of equally
        // near drops.
        float minDist = detectionRange * detectionRange;
        ResourceDropView nearest = null;

        for (int i = 0; i < drops.Count; i++)
        {
            var drop = drops[i];
            float distSqr = (agent.position - drop.transform.position).sqrMagnitude;

            if (distSqr < minDist)
            {
                minDist = distSqr;
                nearest = drop;
            }
        }

        return nearest;
    }

    private void PickUp(Agent agent, ResourceDropView drop)
    {
        if (drop == null) return;

        // Each drop yields exactly one item, whatever it represents.
        agent.AddItem(drop.GetItem(), 1);

        // Unregistered now, so no other agent finds it before the deferred destroy.
        InfiniteBox.Instance.ResourceDrops.Unregister(drop);
        Object.Destroy(drop.gameObject);
        AIActivity.Set(agent, $"picked up {drop.name}");
    }
}
