using UnityEngine;
using System.Collections.Generic;

public class ChunkyJesusFollower : AIBehavior
{
    public float desiredDistance = 5f;
    public float distanceTolerance = 0.5f;
    public float separationRadius = 1.5f;
    public float separationStrength = 2f;
    public float priority = 10000f;
    
    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        // Returns no intent unless the blackboard holds a live Agent under "jesus"; a value of
        // another type also counts as missing.
        if (!agent.blackboard.TryGet("jesus", out Agent jesus) || jesus == null || jesus.IsDead)
            return null;

        Vector3 toSheep = agent.position - jesus.position;
        float currentDist = toSheep.magnitude;

        // If sheep is directly on Jesus (or extremely close), give it a random offset direction to prevent NaN/Jitter
        if (currentDist < 0.001f)
        {
            // The cast puts the fallback direction in the XY plane with z = 0.
            toSheep = (Vector3)Random.insideUnitCircle.normalized;
        }

        Vector3 dirToJesus = toSheep.normalized;

        // Target position is at desiredDistance from Jesus along the current trajectory direction
        Vector3 targetPos = jesus.position + dirToJesus * desiredDistance;
        // Example: desiredDistance 5 and currentDist 4.6 give 0.4, which is inside the default 0.5
        // tolerance.
        float distToDesired = Mathf.Abs(currentDist - desiredDistance);

        // Calculate local separation to prevent circling sheep from collapsing, BEFORE returning
        Vector3 separation = Vector3.zero;
        // This is the executor's shared query buffer; it is read to the end here before any other
        // radius query can refill it.
        List<Agent> nearby = AIActionExecutor.GetAgentsInRadius(agent.position, separationRadius);
        for (int i = 0; i < nearby.Count; i++)
        {
            Agent other = nearby[i];
            if (other == agent || other.IsDead) continue;

            Vector3 away = agent.position - other.position;
            float dist = away.magnitude;
            
            // Agents sitting exactly on top of this one give no direction
            if (dist < 0.001f) continue;
            
            // A unit vector divided by dist has length 1/dist, so a neighbour 0.5 away pushes with
            // 2 and one 1.5 away with about 0.67, before separationStrength.
            separation += away.normalized / dist; // Inverse distance weight
        }

        // Apply strength to separation vector
        separation *= separationStrength;

        // Blend target position with separation
        Vector3 finalTarget = targetPos + separation;

        // If distance matches AND separation is negligible, we assign activity and return null (no action).
        if (distToDesired < distanceTolerance && separation.magnitude < 0.1f)
        {
            AIActivity.Set(agent, "orbiting chunky jesus");
            return null;
        }

        AIActivity.Set(agent, "forming holy circle");
        // The executor treats CutTree as a plain MoveToward to target. Priority 10000 is far above
        // the other priorities here (at most 15), so this intent wins whenever it is proposed.
        return new AIIntent
        {
            type = AIIntentType.CutTree, // Recycled movement enum
            target = finalTarget,
            targetAgent = jesus,
            priority = priority
        };
    }
}
