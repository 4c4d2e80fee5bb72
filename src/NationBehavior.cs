/*
 * Handles nation membership for adult agents and runs its checks at most once every 5 seconds,
 * returning null on all other calls. An agent holding a "missionary_target" walks there at very
 * high priority and, on arrival, clears the key and tries to found a province. An agent with no
 * province and at least 2 wood spends the wood. It joins the nearest province within 150 units if
 * that nation's species matches its own, and otherwise founds a nation.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

public class NationBehavior : AIBehavior
{
    private const int REQUIRED_WOOD_TO_FOUND = 2;
    private const int REQUIRED_WOOD_FOR_MISSIONARY = 2000;
    private const float CHECK_COOLDOWN = 5f;
    private float timer = 0f;
    private const float JOIN_RADIUS = 150f;
    private const float MISSIONARY_CHANCE = 0.05f;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        // The throttle runs before the dead and baby checks, so those calls also restart the
        // 5-second wait. timer starts at 0, so the first call evaluates.
        timer -= dt;
        if (timer > 0f) return null;
        timer = CHECK_COOLDOWN;

        if (agent.IsDead || agent.IsBaby)
            return null;

        if (agent.blackboard.TryGet("missionary_target", out Vector3 missionaryTarget))
        {
            var diff = agent.position - missionaryTarget;
            // Arrival means within 1.5 units. The province is founded only if the agent already
            // belongs to a nation.
            if (diff.sqrMagnitude < 1.5f * 1.5f)
            {
                AIActivity.Set(agent, $"Missionary arrived! Founding new province.");
                agent.blackboard.Remove("missionary_target");
                if (agent.province != null && agent.province.nation != null)
                    agent.TryFoundProvince();
                return null;
            }
            else
            {
                // Because of the throttle, this intent is proposed only once per 5-second check;
                // calls in between return null.
                AIActivity.Set(agent, $"missionary – moving to new province site");
                return new AIIntent
                {
                    type = AIIntentType.CutTree,
                    target = missionaryTarget,
                    priority = 10000f
                };
            }
        }

        if (agent.province == null && HasEnoughWood(agent, REQUIRED_WOOD_TO_FOUND))
        {
            Province nearby = FindNearbyProvince(agent, JOIN_RADIUS);
            if (nearby != null && agent.species == nearby.nation.species)
            {
                agent.province = nearby;
                nearby.addAgent(agent);
                agent.AssignProfession();
                AIActivity.Set(agent, $"joining nearby nation {nearby.nation.name}");
                ConsumeWood(agent, REQUIRED_WOOD_TO_FOUND);
            }
            else
            {
                // Wood is spent before founding is attempted, whether or not the founding
                // succeeds.
                ConsumeWood(agent, REQUIRED_WOOD_TO_FOUND);
                agent.TryFoundNation();
                AIActivity.Set(agent, "founding a new nation");
            }
            return null;
        }
        return null;
    }

    private bool HasEnoughWood(Agent agent, int amount)
    {
        ItemArtifact wood = ArtifactManager.Instance.Get<ItemArtifact>("wood");
        if (wood == null) return false;
        return agent.inventory.GetCount(wood) >= amount;
    }

    private void ConsumeWood(Agent agent, int amount)
    {
        ItemArtifact wood = ArtifactManager.Instance.Get<ItemArtifact>("wood");
        if (wood == null) return;
        agent.inventory.Remove(wood, amount);
    }
    private Province FindNearbyProvince(Agent agent, float radius)
    {
        Province nearest = null;
        // Distances are compared squared, so a radius of 150 becomes 22500, and the nearest centre
        // within range wins.
        float minDist = radius * radius;

        foreach (var nation in InfiniteBox.Instance.Nations.nations)
        {
            foreach (var prov in nation.provinces)
            {
                Vector3Int tile = prov.GetCenterTile();
                Vector3 worldPos = NationGrid.Instance.nationTilemap.GetCellCenterWorld(tile);
                float dist = (agent.position - worldPos).sqrMagnitude;
                if (dist < minDist)
                {
                    minDist = dist;
                    nearest = prov;
                }
            }
        }

        return nearest;
    }
    private Vector3Int FindFarTile(Province origin)
    {
        // The integer Random.Range gives 20 to 39 tiles on each axis, each with a random sign, so
        // the result lies at least 20 tiles away on both x and y.
        Vector3Int offset = new Vector3Int(
            Random.Range(20, 40) * (Random.value < 0.5f ? 1 : -1),
            Random.Range(20, 40) * (Random.value < 0.5f ? 1 : -1),
            0
        );
        return origin.GetCenterTile() + offset;
    }
}
