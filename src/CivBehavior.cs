/*
 * Lets an adult agent without a home buy one. About every 10 seconds it checks for 5000 gold and a
 * province campfire, and walks to the campfire if needed. At the campfire it moves the gold into
 * the province inventory, asks the city planner for a home and marks the purchase pending on its
 * blackboard.
 */
using UnityEngine;

public class CivBehavior : AIBehavior
{
    private const int HOME_COST = 5000;
    private const float CHECK_INTERVAL = 10f;
    private float timer;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        if (agent.IsDead || agent.IsBaby) return null;

        if (agent.blackboard.TryGet<BuildingInstance>("home", out var home) && home != null)
            return null;
        if (agent.blackboard.TryGet<bool>("home_pending", out var pending) && pending)
            return null;

        // The timer starts at zero and counts down only once the home checks pass, so the first
        // eligible call checks at once.
        timer -= dt;
        if (timer > 0f) return null;
        timer = CHECK_INTERVAL;

        Province prov = agent.province;
        if (prov == null || prov.campfire == null) return null;

        var goldItem = ArtifactManager.Instance.Get<ItemArtifact>("gold");
        // Requiring the full amount here means the Remove below always has enough gold to take.
        if (goldItem == null || agent.inventory.GetCount(goldItem) < HOME_COST)
            return null;

        // Get campfire position directly (lightweight)
        Vector3 fireMid = prov.campfire.gameObject.transform.position;          
        // Within about 1.22 units (squared distance 1.5), the agent counts as being at the
        // campfire.
        if ((agent.position - fireMid).sqrMagnitude > 1.5f)
        {
            AIActivity.Set(agent, "going to buy home");
            return new AIIntent { type = AIIntentType.Wander, target = fireMid, priority = 8f };
        }

        agent.inventory.Remove(goldItem, HOME_COST);
        prov.inventory.Add(goldItem, HOME_COST);

        prov.cityPlanner.RequestHome(agent);

        // Block further purchases until construction completes
        agent.blackboard.Set("home_pending", true);
        AIActivity.Set(agent, "purchased home");
        return null;
    }
}
