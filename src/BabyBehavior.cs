/*
 * Picks a Wander intent for baby agents from their needs. Fear and hunger pull the baby to its
 * parent, fatigue keeps it in place, and otherwise it roams a small area, drifting upward while
 * playing. Priorities fall from 10 for fear to 2 for roaming, and the roam target persists between
 * calls.
 */
using UnityEngine;

public class BabyBehavior : AIBehavior
{
    [Header("Roam Settings")]
    public float roamRadius = 2f;

    [Header("Follow Settings")]
    public float followRadius = 5f;       // max distance from parent

    // Need thresholds (0–100)
    private const float HUNGRY = 60f;
    private const float TIRED = 65f;
    private const float AFRAID = 40f;
    private const float BORED = 35f;

    private Vector3 roamTarget;
    private bool initialized;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        if (!agent.IsBaby) return null;

        var needs = agent.needs;

        // ── Priority 1: Fear → Follow parent closely for safety ──
        if (needs.fear >= AFRAID)
        {
            // If no parent is within follow range, the fear case falls through, so a frightened
            // baby may still be handled by the hunger or fatigue branches.
            if (TryFollowParent(agent, out var intent, 10f)) { AIActivity.Set(agent, "scared – clinging to parent"); return intent; }
        }

        // ── Priority 2: Hunger → Follow parent (milk time) ──
        if (needs.hunger >= HUNGRY)
        {
            if (TryFollowParent(agent, out var intent, 8f)) { AIActivity.Set(agent, "hungry – staying near parent"); return intent; }
        }

        // ── Priority 3: Tired → Rest near parent ──
        if (needs.fatigue >= TIRED)
        {
            AIActivity.Set(agent, "tired – resting nearby");
            return new AIIntent
            {
                type = AIIntentType.Wander,
                target = agent.position,   // stay put
                priority = 6f
            };
        }

        // ── Default: Roam in small area (unless overridden by hunger/fear) ──
        if (!initialized || Vector3.SqrMagnitude(agent.position - roamTarget) < 0.04f)
        {
            // A new target is drawn when none exists yet or when the baby is within 0.2 units of
            // the old one; each axis offset lies within plus or minus roamRadius.
            roamTarget = agent.position + new Vector3(
                Random.Range(-roamRadius, roamRadius),
                Random.Range(-roamRadius, roamRadius),
                0f);
            initialized = true;
        }

        // Add play element when bored
        if (needs.boredom >= BORED && needs.hunger < HUNGRY && needs.fatigue < TIRED)
        {
            AIActivity.Set(agent, "playing");
            // The target rises a little on every call while the baby plays, so the roam point
            // creeps upward until it is replaced.
            roamTarget.y += Random.Range(0.1f, 0.3f);
            // Needs is the agent's own object, so this lowers the agent's boredom by 10 per second
            // of play.
            needs.boredom -= dt * 10f;
        }
        else
        {
            AIActivity.Set(agent, "staying close");
        }

        return new AIIntent
        {
            type = AIIntentType.Wander,
            target = roamTarget,
            priority = 2f
        };
    }

    private bool TryFollowParent(Agent agent, out AIIntent intent, float priority)
    {
        intent = default;
        if (!agent.blackboard.TryGet("parent", out Agent parent) || parent == null)
            return false;

        float distSq = (agent.position - parent.position).sqrMagnitude;
        // Following happens only between 1 and followRadius units. With the default of 5, a parent
        // 3 units away (distSq 9) is followed, while a parent 0.8 or 6 units away returns false.
        if (distSq > 1f && distSq < followRadius * followRadius)
        {
            intent = new AIIntent
            {
                type = AIIntentType.Wander,
                target = parent.position,
                priority = priority
            };
            return true;
        }
        return false;
    }
}
