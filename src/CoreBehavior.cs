/*
 * Picks a needs-driven intent for ordinary agents in a fixed order. It sleeps when fatigue reaches
 * 80, looks for food when hunger reaches 70, relaxes when stress reaches 60, seeks company when
 * boredom reaches 40, and otherwise wanders. Hivemind species, soldiers and commanders of a nation
 * at war, and agents with a missionary target get null so other behaviours decide for them. Food
 * and social searches are each throttled per instance to about once a second, and the roam target
 * persists between calls.
 */
using System.Collections.Generic;
using UnityEngine;

public class CoreBehavior : AIBehavior
{
    [Header("Need Thresholds")]
    private const float HUNGRY = 70f;
    private const float TIRED = 80f;
    private const float BORED = 50f;
    private const float STRESSED = 60f;
    private const float SOCIAL = 40f;

    [Header("Search Settings")]
    private float nextFoodSearchTime;
    private float nextSocialSearchTime;
    private const float SEARCH_INTERVAL = 1f;  // search max once per second

    [Header("Roam Settings")]
    public float roamRadius = 5f;

    [Header("Campfire")]
    public float campfireRange = 1.5f;

    // Internal state
    private Vector3 roamTarget;
    private bool initialized;

    // Cached campfire data
    private float cachedCampfireRangeSqr;

    void Awake()
    {
        // The squared range is cached once at startup, so changing campfireRange afterwards has no
        // effect; the default of 1.5 gives 2.25.
        cachedCampfireRangeSqr = campfireRange * campfireRange;
    }


    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        if (agent.species.HasTrait("hivemind")) return null;

        // Soldiers/commanders in an active war fight; missionaries toil
        string prof = agent.profession != null ? agent.profession.id : "";
        bool isMilitary = prof == "soldier" || prof == "commander";
        bool atWar = false;
        if (isMilitary && agent.province != null && agent.province.nation != null)
        {
            // Any active war that includes the agent's nation counts, whichever side the nation is
            // on.
            atWar = InfiniteBox.Instance.Nations.activeWars.Exists(w =>
                w.IsParticipant(agent.province.nation));
        }
        if (isMilitary && atWar)   // soldiers/commanders always follow CombatBehavior in wartime
            return null;

        // Missionaries always prioritize converting; needs are deferred, not ignored
        if (agent.blackboard.TryGet<Vector3>("missionary_target", out _))
            return null;

        Needs needs = agent.needs;
        Vector3 currentPos = agent.position;

        // ── PRIORITY 1: SLEEPY → Sleep (at the campfire if there is one) ──
        if (needs.fatigue >= TIRED)
        {
            // Without a province campfire, the agent sleeps where it stands.
            Vector3 resPos = currentPos;

            // Offload resources to campfire if near
            Province myProv = agent.province;
            if (myProv != null && myProv.campfire != null)
            {
                resPos = myProv.campfire.gameObject.transform.position;
                // Resources are offloaded only when the tired agent is within campfireRange of the
                // fire and carries at least one item.
                if ((currentPos - resPos).sqrMagnitude <= cachedCampfireRangeSqr
                    && agent.inventory.Items.Count > 0)
                {
                    OffloadResources(agent, myProv);
                }
            }

            AIActivity.Set(agent, "exhausted – going to sleep");
            // Sleep has the highest priority here at 10, above eating at 9, relaxing at 8, talking
            // at 7 and wandering at 1.
            return new AIIntent
            {
                type = AIIntentType.Sleep,
                target = resPos,
                priority = 10f
            };
        }

        // ── PRIORITY 2: HUNGRY → Search for food (throttled) ──
        if (needs.hunger >= HUNGRY && Time.time >= nextFoodSearchTime)
        {
            // Each check schedules the next one 1 to 1.2 seconds later; until then, a hungry agent
            // falls through to the lower priorities.
            nextFoodSearchTime = Time.time + SEARCH_INTERVAL + Random.Range(0f, 0.2f); // tiny jitter
            // If no food is nearby, the same call goes on to the stress and boredom checks.
            var foodSource = FindNearbyFood(agent, currentPos);
            if (foodSource.HasValue)
            {
                AIActivity.Set(agent, "hungry – moving to food");
                return new AIIntent
                {
                    type = AIIntentType.Eat,
                    target = foodSource.Value,
                    priority = 9f
                };
            }
        }

        // ── PRIORITY 3: STRESSED → Relax in place ──
        if (needs.stress >= STRESSED)
        {
            AIActivity.Set(agent, "stressed – relaxing");
            // Relaxing targets the current position, so the agent stays put.
            return new AIIntent
            {
                type = AIIntentType.Relax,
                target = currentPos,
                priority = 8f
            };
        }

        // ── PRIORITY 4: BORED → Socialize ──
        if (needs.boredom >= SOCIAL && Time.time >= nextSocialSearchTime)
        {
            nextSocialSearchTime = Time.time + SEARCH_INTERVAL + Random.Range(0f, 0.2f);
            var socialTarget = FindNearbyAgent(agent, currentPos, 4f);
            if (socialTarget != null)
            {
                AIActivity.Set(agent, "seeking social interaction");
                // The Talk intent carries only the other agent, not a position.
                return new AIIntent
                {
                    type = AIIntentType.Talk,
                    targetAgent = socialTarget,
                    priority = 7f
                };
            }
        }

        // ── DEFAULT: Idle random movement ──
        if (!initialized || (currentPos - roamTarget).sqrMagnitude < 0.1f)
            PickNewRoamTarget(currentPos);

        AIActivity.Set(agent, "wandering idly");
        return new AIIntent
        {
            type = AIIntentType.Wander,
            target = roamTarget,
            priority = 1f
        };
    }

    private void PickNewRoamTarget(Vector3 currentPos)
    {
        float offsetX = UnityEngine.Random.Range(-roamRadius, roamRadius);
        float offsetY = UnityEngine.Random.Range(-roamRadius, roamRadius);
        roamTarget = currentPos + new Vector3(offsetX, offsetY, 0f);
        initialized = true;
    }

    // ================================================================
    // SENSING FUNCTIONS
    // ================================================================

    private Vector3? FindNearbyFood(Agent agent, Vector3 origin)
    {
        var drops = InfiniteBox.Instance.ResourceDrops.GetAllDrops(); // IReadOnlyList<ResourceDropView>
        // Any drop counts as food here; the nearest one strictly within 5 units is returned, or
        // null if there is none.
        float closestSqrDist = 25f; // detection range = 5
        Vector3? result = null;

        // Cache count – avoids repeated .Count property calls
        for (int i = 0, count = drops.Count; i < count; i++)
        {
            var drop = drops[i];
            if (drop == null) continue;

            float sqrDist = (origin - drop.transform.position).sqrMagnitude;
            if (sqrDist < closestSqrDist)
            {
                closestSqrDist = sqrDist;
                result = drop.transform.position;
            }
        }
        return result;
    }

    private Agent FindNearbyAgent(Agent agent, Vector3 origin, float radius)
    {
        var allAgents = InfiniteBox.Instance.Agents.GetAllAgents();
        float sqrRadius = radius * radius;
        Agent closest = null;

        // Each agent closer than the current limit becomes the new limit, so the result is the
        // nearest living agent strictly within the radius.
        for (int i = 0, count = allAgents.Count; i < count; i++)
        {
            var other = allAgents[i];
            if (other == agent || other.IsDead) continue;

            float sqrDist = (origin - other.position).sqrMagnitude;
            if (sqrDist < sqrRadius)
            {
                sqrRadius = sqrDist;
                closest = other;
            }
        }
        return closest;
    }

    private void OffloadResources(Agent agent, Province province)
    {
        var provInv = province.inventory;
        if (provInv == null) return;

        var agentInv = agent.inventory;

        // Copy items to avoid modifying the collection while iterating
        var items = agentInv.GetAllItems();  // returns List<ItemStack>
        for (int i = 0, count = items.Count; i < count; i++)
        {
            var stack = items[i];          // stack.Artifact (ItemArtifact), stack.amount
            // Only Resource items move to the province; weapons and other types stay with the
            // agent.
            if (stack.Artifact.type != ItemType.Resource) continue;

            // The amount comes from the snapshot and equals the current count, so Remove takes the
            // whole stack.
            provInv.Add(stack.Artifact, stack.amount);
            agentInv.Remove(stack.Artifact, stack.amount);
        }

        AIActivity.Set(agent, "offloaded resources at campfire");
    }
}
