/*
 * Proposes one intent per call for a duck. It checks, in order, for a nearby predator, fatigue,
 * hunger, stress, a nearby duck of the same artifact, and finally falls back to an idle waddle.
 * The first case that applies is returned with its fixed priority: 15, 10, 8, 6, 4 or 1. Each case
 * also sets the matching activity text. The waddle target is kept on this behaviour instance, not
 * on the blackboard.
 */
using UnityEngine;
using System.Linq;

public class DuckBehavior : AIBehavior
{
    public float pondSearchRadius = 15f;
    public float fleeRadius = 8f;
    public float flockRadius = 3f;

    /// <summary>
    /// Needs are compared with &gt;=, so hunger of exactly 50 already means eating.
    /// </summary>
    const float HUNGRY = 50f;
    const float TIRED = 75f;
    const float BORED = 40f;
    const float STRESSED = 35f;

    Vector3 waddleTarget;
    bool initialized;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        var needs = agent.needs;
        var origin = agent.position;

        // 1. PREDATOR RESPONSE (highest priority bird instinct)
        Agent predator = FindPredatorNearby(agent, fleeRadius);
        if (predator != null)
        {
            AIActivity.Set(agent, "Quacking loudly and panicking!");
            needs.stress = Mathf.Min(100, needs.stress + dt * 10f);
            
            // The flee target lies 5 units straight away from the predator; if both stand on the
            // same spot the direction is zero and the target is the duck's own position.
            Vector3 away = (origin - predator.position).normalized;
            return new AIIntent
            {
                type = AIIntentType.Wander,
                target = origin + away * 5f,
                priority = 15f
            };
        }

        // 2. BASIC NEEDS: SLEEP, EAT, RELAX
        if (needs.fatigue >= TIRED)
        {
            AIActivity.Set(agent, "Tucking beak under wing");
            return new AIIntent
            {
                type = AIIntentType.Sleep,
                target = origin,
                priority = 10f
            };
        }

        if (needs.hunger >= HUNGRY)
        {
            AIActivity.Set(agent, "Dabbling for food");
            return new AIIntent
            {
                type = AIIntentType.Eat,
                target = origin,
                priority = 8f
            };
        }

        if (needs.stress >= STRESSED)
        {
            AIActivity.Set(agent, "Preening feathers to stay waterproof");
            return new AIIntent
            {
                type = AIIntentType.Relax,
                target = origin,
                priority = 6f
            };
        }

        // 3. FLOCKING
        Agent buddy = FindNearbyDuck(agent, flockRadius);
        if (buddy != null)
        {
            AIActivity.Set(agent, "Following the flock");
            return new AIIntent
            {
                type = AIIntentType.Wander,
                target = buddy.position + UnityEngine.Random.insideUnitSphere * 1.5f,
                priority = 4f
            };
        }

        // 4. IDLE WADDLE
        if (!initialized || (origin - waddleTarget).sqrMagnitude < 0.5f)
        {
            PickNewWaddleTarget(origin);
        }

        AIActivity.Set(agent, "Waddling idly");
        return new AIIntent
        {
            type = AIIntentType.Wander,
            target = waddleTarget,
            priority = 1f
        };
    }

    void PickNewWaddleTarget(Vector3 origin)
    {
        float x = UnityEngine.Random.Range(-5f, 5f);
        float y = UnityEngine.Random.Range(-5f, 5f);
        waddleTarget = origin + new Vector3(x, y, 0f);
        initialized = true;
    }

    Agent FindNearbyDuck(Agent agent, float radius)
    {
        // Scans every agent on each call and returns the first match in list order, not the
        // nearest.
        return InfiniteBox.Instance.Agents.GetAllAgents()
            .FirstOrDefault(a => a != agent &&
                                 !a.IsDead &&
                                 a.Artifact.id == agent.Artifact.id &&
                                 (a.position - agent.position).sqrMagnitude <= radius * radius);
    }

    Agent FindPredatorNearby(Agent agent, float radius)
    {
        // A predator is any living agent within the radius whose artifact id contains "wolf" or
        // "fox".
        return InfiniteBox.Instance.Agents.GetAllAgents()
            .FirstOrDefault(a => !a.IsDead &&
                                 (a.Artifact.id.Contains("wolf") || a.Artifact.id.Contains("fox")) &&
                                 (a.position - agent.position).sqrMagnitude <= radius * radius);
    }
}
