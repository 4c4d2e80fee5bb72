/*
 * Drives an army leader toward a strategic point and returns no intent while any foreign-nation
 * agent is within 15 units, so other behaviors can act. Every 4 seconds it re-picks the target: it
 * keeps the current foreign target while that nation is in the leader's war, else it picks a
 * random province of the first enemy nation, else the leader's own province centre. The target is
 * published on the blackboard for other code to read. On arrival the leader annexes the province
 * there if it is foreign and has no living soldier or commander.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Commander : AIBehavior
{
    private Vector3 marchTarget;
    private float updateTimer = 0f;
    private const float REPLAN_INTERVAL = 4f;
    private const float ENEMY_SEARCH_RADIUS = 15f;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        Province province = agent.province;
        if (province == null) return null;
        // Only agents with a province whose nation differs count as enemies, so the leader itself
        // and stateless agents never stop the march.
        var nearbyEnemies = GetNearbyEnemies(agent, ENEMY_SEARCH_RADIUS);
        if (nearbyEnemies.Count > 0)
            return null;
        // updateTimer starts at 0, so the first call plans immediately and later calls replan
        // every REPLAN_INTERVAL seconds.
        updateTimer -= dt;
        if (updateTimer <= 0f)
        {
            updateTimer = REPLAN_INTERVAL;
            UpdateStrategicTarget(agent, province);
        }
        agent.blackboard.Set("commander_march_target", marchTarget);
        // The squared distance is compared against 1.5, so arrival means within about 1.22 units
        // of the target.
        float distanceToTarget = Vector3.SqrMagnitude(agent.position - marchTarget);
        if (distanceToTarget > 1.5f)
        {
            AIActivity.Set(agent, "Leading army. Marching towards victory");
            return new AIIntent
            {
                type = AIIntentType.CutTree,
                target = marchTarget,
                priority = 55f
            };
        }
        else
        {
            // Annexation is tried on every call spent at the target, so it succeeds as soon as the
            // last defender there dies.
            TryAnnexProvince(agent, marchTarget);
            AIActivity.Set(agent, "Commander holding strategic position.");
            return null;
        }
    }

    private void UpdateStrategicTarget(Agent agent, Province province)
    {
        var activeWars = InfiniteBox.Instance.Nations.activeWars;
        War activeWar = activeWars.Find(w => w.IsParticipant(province.nation));
        // Vector3.zero stands for no target yet. A foreign target whose nation still takes part in
        // this war is kept rather than re-rolled.
        if (marchTarget != Vector3.zero)
        {
            Province currentTargetProvince = FindProvinceAtPosition(marchTarget);
            if (currentTargetProvince != null && currentTargetProvince.nation != province.nation)
            {
                if (activeWar != null && activeWar.IsParticipant(currentTargetProvince.nation))
                    return;
            }
        }
        if (activeWar != null)
        {
            Nation enemy = null;
            // The enemy is the first nation on the opposing side of the war; later co-belligerents
            // are never chosen.
            if (activeWar.attackers.Contains(province.nation))
                foreach (var d in activeWar.defenders) { enemy = d; break; }
            else
                foreach (var a in activeWar.attackers) { enemy = a; break; }
            if (enemy != null && enemy.provinces.Count > 0)
            {
                // The integer Random.Range excludes its upper bound, so the index is always valid
                // for the non-empty list.
                Province targetP = enemy.provinces[Random.Range(0, enemy.provinces.Count)];
                marchTarget = targetP.GetWorldCenter();
                return;
            }
        }
        // Without a war or an enemy that has provinces, the leader falls back to its own province
        // centre.
        marchTarget = province.GetWorldCenter();
    }

    private Province FindProvinceAtPosition(Vector3 position)
    {
        foreach (var nation in InfiniteBox.Instance.Nations.nations)
        {
            foreach (var p in nation.provinces)
            {
                // Matches the first province whose centre lies within 5 units, in nation and
                // province order.
                if (Vector3.Distance(p.GetWorldCenter(), position) < 5f)
                    return p;
            }
        }
        return null;
    }

    private void TryAnnexProvince(Agent agent, Vector3 targetPos)
    {
        Province targetProvince = null;
        foreach(var nation in InfiniteBox.Instance.Nations.nations)
        {
            foreach(var p in nation.provinces)
            {
                if (Vector3.Distance(p.GetWorldCenter(), targetPos) < 5f)
                {
                    targetProvince = p;
                    break;
                }
            }
            if (targetProvince != null) break;
        }

        if (targetProvince != null && targetProvince.nation != agent.province.nation)
        {
            // Only living members of the target's population with the soldier or commander
            // profession block annexation.
            bool hasEnemyDefenders = targetProvince.population.Any(a => 
                (a.profession?.id == "soldier" || a.profession?.id == "commander") && !a.IsDead);
            if (!hasEnemyDefenders)
            {
                InfiniteBox.Instance.Nations.AnnexProvince(agent.province.nation, targetProvince);
            }
        }
    }

    private List<Agent> GetNearbyEnemies(Agent agent, float radius)
    {
        var enemies = new List<Agent>();
        var nearbyAgents = AIActionExecutor.GetAgentsInRadius(agent.position, radius);
        foreach (var other in nearbyAgents)
        {
            if (other.IsDead) continue;
            if (agent.province != null && other.province != null &&
                agent.province.nation != other.province.nation)
            {
                enemies.Add(other);
            }
        }
        return enemies;
    }
}
