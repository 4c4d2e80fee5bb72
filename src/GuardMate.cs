/*
 * Keeps an agent beside its blackboard "mate" and returns nothing unless that mate is alive. The
 * nearest agent of a different kind within threatDetectionRadius of the mate is attacked first.
 * Otherwise the guard returns when farther than guardRadius, steps out when closer than
 * innerComfortRadius, and in between orbits the mate on a circle of radius guardRadius. The intent
 * priorities fall from 9 through 6 and 4 to 2.
 */
using UnityEngine;

public class GuardMate : AIBehavior
{
    public float guardRadius = 3.0f;
    public float innerComfortRadius = 1.2f;
    public float threatDetectionRadius = 4.5f;
    public float circleSpeed = 0.6f;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        if (!agent.blackboard.TryGet<Agent>("mate", out var mate) || mate == null || mate.IsDead)
            return null;

        float distToMate = AIUtils.Distance2D(agent.position, mate.position);

        // A threat overrides spacing and orbiting, whatever the guard's own distance to the mate.
        Agent threat = FindThreat(agent, mate);
        if (threat != null)
        {
            AIActivity.Set(agent, $"guarding {mate.agentName} from {threat.agentName}");
            return new AIIntent
            {
                type = AIIntentType.Attack,
                target = threat.position,
                priority = 9f
            };
        }

        if (distToMate > guardRadius)
        {
            AIActivity.Set(agent, $"returning to guard {mate.agentName}");
            return new AIIntent
            {
                type = AIIntentType.Wander,
                target = mate.position,
                priority = 6f
            };
        }

        if (distToMate < innerComfortRadius)
        {
            // The guard is pushed out along the mate-to-guard line to exactly innerComfortRadius.
            // If both share a position, the normalized vector is zero and the spot is the mate
            // itself.
            Vector3 awayDir = (agent.position - mate.position).normalized;
            Vector3 safeSpot = mate.position + awayDir * innerComfortRadius;

            AIActivity.Set(agent, "giving mate some space");
            return new AIIntent
            {
                type = AIIntentType.Wander,
                target = safeSpot,
                priority = 4f
            };
        }

        Vector3 guardPos = GetCirclePosition(agent, mate);

        AIActivity.Set(agent, $"standing guard near {mate.agentName}");

        return new AIIntent
        {
            type = AIIntentType.Wander,
            target = guardPos,
            priority = 2f
        };
    }

    private Agent FindThreat(Agent guard, Agent mate)
    {
        // Starting with the squared detection radius limits threats to candidates within 4.5 units
        // of the mate, not of the guard.
        float closestDist = threatDetectionRadius * threatDetectionRadius;
        Agent closestThreat = null;

        var allAgents = InfiniteBox.Instance.Agents.GetAllAgents();
        for (int i = 0; i < allAgents.Count; i++)
        {
            Agent candidate = allAgents[i];
            if (candidate == guard || candidate == mate) continue;
            if (candidate.IsDead) continue;
            // Agents of the same artifact kind as the guard are never threats; any other kind is,
            // whatever its behavior.
            if (candidate.Artifact.id == guard.Artifact.id) continue;

            // With <=, a later candidate at the same distance replaces the earlier one.
            float d = AIUtils.Distance2DSqr(candidate.position, mate.position);
            if (d <= closestDist)
            {
                closestDist = d;
                closestThreat = candidate;
            }
        }

        return closestThreat;
    }

    private Vector3 GetCirclePosition(Agent guard, Agent mate)
    {
        // Time advances the angle at circleSpeed radians per second. The per-guard hash term puts
        // different guards at different points on the circle.
        float angle = Time.time * circleSpeed + guard.GetHashCode() * 0.01f;

        Vector3 offset = new Vector3(
            Mathf.Cos(angle),
            Mathf.Sin(angle),
            0f
        ) * guardRadius;

        return mate.position + offset;
    }
}
