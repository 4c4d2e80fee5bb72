/*
 * Always proposes a priority 1 Wander toward the blackboard's "wanderTarget". A new target within
 * roamRadius on x and y is rolled first when none is stored or the agent is within 0.5 units, z
 * included.
 */
using UnityEngine;

public class WanderBehavior : AIBehavior
{
    public float roamRadius = 5f;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        // Try get procedural roam target
        if (!agent.blackboard.TryGet("wanderTarget", out Vector3 roamTarget) ||
            Vector3.Distance(agent.position, roamTarget) < 0.5f)
        {
            // Choose new spot
            roamTarget = agent.position + new Vector3(
                Random.Range(-roamRadius, roamRadius),
                Random.Range(-roamRadius, roamRadius),
                0f
            );

            agent.blackboard.Set("wanderTarget", roamTarget);
        }

        return new AIIntent
        {
            type = AIIntentType.Wander,
            target = roamTarget,
            priority = 1f
        };
    }
}
