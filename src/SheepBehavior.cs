/*
 * Proposes one intent per call for a sheep and takes the first case that applies. The cases are:
 * flee a nearby predator, sleep, eat, follow a nearby sheep of the same artifact, or roam. Their
 * priorities are 10, 8, 7, 4 and 1. There is no stress branch, and stress is touched only while
 * fleeing.
 */
using UnityEngine;
using System.Linq;

public class SheepBehavior : AIBehavior
{
    public float flockRadius = 4f;
    public float fleeRadius = 6f;
    public float roamRadius = 3f;

    /// <summary>
    /// Thresholds are inclusive, so fatigue of exactly 85 already means sleep.
    /// </summary>
    private const float HUNGRY = 45f;
    private const float TIRED = 85f;
    private const float STRESSED = 40f;

    private Vector3 roamTarget;
    private bool initialized;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        var needs = agent.needs;

        // 1. PREDATOR RESPONSE (fear behavior)
        Agent predator = FindPredatorNearby(agent, fleeRadius);
        if (predator != null)
        {
            Vector3 awayDir = (agent.position - predator.position).normalized;
            // The flee target is 4 units straight away from the predator; a predator on the same
            // spot gives a zero direction and a target at the sheep itself.
            Vector3 fleeTarget = agent.position + awayDir * 4f;

            AIActivity.Set(agent, "panicking and fleeing!");
            needs.stress = Mathf.Min(100, needs.stress + dt * 5f);

            return new AIIntent
            {
                type = AIIntentType.Wander,
                target = fleeTarget,
                priority = 10f // instinctual override
            };
        }

        // 2. NEEDS TIER 1
        if (needs.fatigue >= TIRED)
        {
            AIActivity.Set(agent, "sleeping in the grass");
            return new AIIntent
            {
                type = AIIntentType.Sleep,
                target = agent.position,
                priority = 8f
            };
        }

        if (needs.hunger >= HUNGRY)
        {
            AIActivity.Set(agent, "grazing");
            return new AIIntent
            {
                type = AIIntentType.Eat,
                target = agent.position,
                priority = 7f
            };
        }

        // 3. FLOCKING BEHAVIOUR
        Agent buddy = FindNearbySheep(agent, flockRadius);
        if (buddy != null)
        {
            AIActivity.Set(agent, "sticking with the flock");
            return new AIIntent
            {
                type = AIIntentType.Wander,
                target = buddy.position,
                priority = 4f
            };
        }

        // 4. IDLE WANDER
        if (!initialized || (agent.position - roamTarget).sqrMagnitude < 0.25f)
        {
            // A new target is rolled on first use or within 0.5 units of the old one (0.25
            // squared), offset up to roamRadius, 3 by default, on x and y.
            roamTarget = agent.position + new Vector3(
                UnityEngine.Random.Range(-roamRadius, roamRadius),
                UnityEngine.Random.Range(-roamRadius, roamRadius),
                0f
            );
            initialized = true;
        }

        AIActivity.Set(agent, "wandering aimlessly");
        return new AIIntent
        {
            type = AIIntentType.Wander,
            target = roamTarget,
            priority = 1f
        };
    }

    private Agent FindNearbySheep(Agent agent, float radius)
    {
        // Scans all agents in order; the first living agent of the same artifact within the radius
        // wins, not the closest.
        return InfiniteBox.Instance.Agents.GetAllAgents()
            .FirstOrDefault(a => a != agent &&
                                 !a.IsDead &&
                                 a.Artifact.id == agent.Artifact.id &&
                                 (a.position - agent.position).sqrMagnitude <= radius * radius);
    }

    private Agent FindPredatorNearby(Agent agent, float radius)
    {
        // A predator is a living agent whose artifact id contains one fixed substring.
        return InfiniteBox.Instance.Agents.GetAllAgents()
            .FirstOrDefault(a => !a.IsDead &&
                                 a.Artifact.id.Contains("bigdickrandy") &&
                                 (a.position - agent.position).sqrMagnitude <= radius * radius);
    }
}
