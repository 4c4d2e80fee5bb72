/*
 * Chooses a combat target for an agent and turns it into an attack or retreat intent. Each call
 * refreshes the best weapon every 2 seconds and keeps the current target until it dies or moves
 * beyond the disengage range. Without a target, it picks a living last attacker in range or the
 * nearest enemy within detection range, and returns null when there is nobody to fight. Ranges are
 * compared as squared x/y distances cached on the first call. The target, roam point and base
 * health are held per behaviour instance.
 */
using UnityEngine;

/// <summary>
/// Combat brain – simplified and efficient.
/// Returns AIIntents for AggressionSubstate (Attack / CutTree) or nothing while roaming.
/// Never drives Agent.state directly.
/// </summary>
public class CombatBehavior : AIBehavior
{
    [Header("Combat Ranges (units)")]
    public float detectionRange = 6f;        // Look for enemies
    public float disengageRange = 10f;       // Give up chase
    public float veryCloseRange = 2f;        // Immediate attack
    public float roamRadius = 4f;            // Roam when no threat

    [Header("Weapon Check")]
    private const float WEAPON_CHECK_INTERVAL = 2f;

    [Header("Retreat")]
    public float retreatHealthPercent = 0.25f;   // flee when health below this %
    private const float RETREAT_DISTANCE = 3f;   // how far to run

    // runtime data
    private Vector3 roamCenter;
    private Vector3 roamTarget;
    /// <summary>
    /// Kept between calls so a chase continues without rescanning until the target dies or gets
    /// away.
    /// </summary>
    private Agent currentTarget;
    private float nextWeaponCheck;

    // cached squared ranges to avoid Mathf.Sqrt/Pow
    private float detectionRangeSq;
    private float disengageRangeSq;
    private float roamReachSq;


    // cached base health for retreat check
    private int cachedBaseHealth;

    private bool initialized;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        // Initialization runs on the first call and takes the roam centre and base health from the
        // agent passed in then.
        if (!initialized) Initialize(agent);

        Vector3 selfPos = agent.position;

        // ── Re-evaluate weapon every X seconds (lightweight) ──
        if (Time.time >= nextWeaponCheck)
        {
            EquipBestWeapon(agent);
            nextWeaponCheck = Time.time + WEAPON_CHECK_INTERVAL;
        }

        // ── Combat part ──
        Agent target = currentTarget;

        if (target != null)
        {
            if (target.IsDead) { target = null; currentTarget = null; }
            else
            {
                Vector3 targetPos = target.position;
                float dx = selfPos.x - targetPos.x;
                float dy = selfPos.y - targetPos.y;
                // Only x and y are compared, so height differences never cause a disengage.
                if (dx*dx + dy*dy > disengageRangeSq)   // too far → disengage
                {
                    target = null;
                    currentTarget = null;
                }
            }
        }

        if (target == null)
        {
            // An attacker still alive and within the disengage range takes precedence over
            // searching for the nearest enemy.
            Agent attacker = agent.lastAttacker;
            // The cast to Vector2 drops z, so this check matches the other 2D distance tests.
            if (attacker != null && !attacker.IsDead &&
                ((Vector2)(selfPos - attacker.position)).sqrMagnitude <= disengageRangeSq)
                target = attacker;
            else
                target = FindNearestEnemy(agent, selfPos);

            currentTarget = target;
        }

        // ── No target → roam ──
        if (target == null)
        {
            float rdx = selfPos.x - roamTarget.x;
            float rdy = selfPos.y - roamTarget.y;
            // Once the agent is within 0.5 units of the roam point, a new point is chosen around
            // the fixed roam centre.
            if (rdx*rdx + rdy*rdy <= roamReachSq)
                PickNewRoamTarget();

            return null; // let the substate fall back to Wander
        }

        // ── Retreat if badly wounded (takes priority over close-range attack) ──
        if (ShouldRetreat(agent))
        {
            Vector3 enemyPos = target.position;
            float rdx = selfPos.x - enemyPos.x;
            float rdy = selfPos.y - enemyPos.y;
            float rdistSq = rdx * rdx + rdy * rdy;
            // When the two agents overlap, the away direction is undefined, so retreat is skipped
            // and the code falls through to the attack.
            if (rdistSq > 0.0001f)
            {
                // Normalizes the away vector and scales it to 3 units; with self at (0,0) and the
                // enemy at (3,4), the distance is 5 and the retreat point is (-1.8,-2.4).
                float invDist = 1f / Mathf.Sqrt(rdistSq);
                return new AIIntent
                {
                    type = AIIntentType.CutTree,   // reuse CutTree as AI-directed move
                    target = new Vector3(
                        selfPos.x + rdx * invDist * RETREAT_DISTANCE,
                        selfPos.y + rdy * invDist * RETREAT_DISTANCE,
                        0f),
                    targetAgent = target,
                    priority = 9999f
                };
            }
        }

        // ── Attack (no state switch) ──
        return new AIIntent
        {
            type = AIIntentType.Attack,
            target = target.position,
            targetAgent = target,
            priority = 9999f
        };
    }

    // -------------------------------------------------
    private void Initialize(Agent agent)
    {
        roamCenter = agent.position;
        detectionRangeSq = detectionRange * detectionRange;
        disengageRangeSq = disengageRange * disengageRange;
        roamReachSq = 0.25f; // eps = 0.5
        // Base health is read once, so later changes to the agent's health stat do not move the
        // retreat threshold.
        cachedBaseHealth = agent.stats.GetInt("health");
        PickNewRoamTarget();
        initialized = true;
    }

    /// <summary>Scan agents within detectionRange for the nearest opponent or wartime enemy.</summary>
    private Agent FindNearestEnemy(Agent self, Vector3 selfPos)
    {
        var nearby = AIActionExecutor.GetAgentsInRadius(selfPos, detectionRange);
        if (nearby == null || nearby.Count == 0) return null;

        Nation myNation = self.province != null ? self.province.nation : null;

        // which species are we hunting?
        var opps = self.species?.Artifact?.opps;
        bool hasOpps = opps != null && opps.Count > 0;

        // only soldiers/commanders care about wartime nation enemies
        string prof = self.profession != null ? self.profession.id : "";
        bool isMilitary = prof == "soldier" || prof == "commander";

        // Starting at the detection range means a candidate must be strictly closer than
        // detectionRange to count, and each accepted one shrinks the limit, so the nearest enemy
        // wins.
        float bestSq = detectionRangeSq;
        Agent best = null;

        for (int i = 0; i < nearby.Count; i++)
        {
            Agent candidate = nearby[i];
            if (candidate == self || candidate.IsDead) continue;

            Vector3 cPos = candidate.position;
            float dx = selfPos.x - cPos.x;
            float dy = selfPos.y - cPos.y;
            float candSq = dx * dx + dy * dy;
            // The cheap distance test runs before the species and war checks, so candidates that
            // are too far never reach them.
            if (candSq >= bestSq) continue; // too far

            // --- must be a valid target ---
            bool isOpponent = false;
            if (hasOpps)
            {
                // A candidate counts as an opponent when its species id appears in this agent's
                // species opps list.
                string cId = candidate.species.Artifact.id;
                for (int j = 0; j < opps.Count; j++)
                {
                    if (opps[j] == cId) { isOpponent = true; break; }
                }
            }

            bool isWarEnemy = false;
            // War enmity is checked only for soldiers and commanders that have a nation, and only
            // when the candidate is not already an opponent.
            if (!isOpponent && isMilitary && myNation != null)
            {
                Nation theirNation = candidate.province != null ? candidate.province.nation : null;
                if (theirNation != null && myNation != theirNation)
                {
                    var wars = InfiniteBox.Instance.Nations.activeWars;
                    for (int w = 0; w < wars.Count; w++)
                    {
                        War war = wars[w];
                        if (war.IsParticipant(myNation) && war.IsParticipant(theirNation))
                        {
                            bool myAttacker = war.attackers.Contains(myNation);
                            bool theirAttacker = war.attackers.Contains(theirNation);
                            // Two nations are enemies only if they are on different sides of a
                            // shared war, one among the attackers and one not; two attackers in
                            // the same war are allies here.
                            if (myAttacker != theirAttacker)
                            {
                                isWarEnemy = true;
                                break;
                            }
                        }
                    }
                }
            }

            if (!isOpponent && !isWarEnemy) continue;

            bestSq = candSq;
            best = candidate;
        }

        return best;
    }

    private void PickNewRoamTarget()
    {
        // Each axis is offset independently, so roam points fill a square of side 2 × roamRadius
        // around the centre.
        roamTarget.x = roamCenter.x + Random.Range(-roamRadius, roamRadius);
        roamTarget.y = roamCenter.y + Random.Range(-roamRadius, roamRadius);
        roamTarget.z = 0f;
    }

    private bool ShouldRetreat(Agent agent)
    {
        if (cachedBaseHealth <= 0) return false;
        // Without a positive base health, retreat never triggers; with the default 0.25 and a base
        // health of 100, retreat starts at 25 health or below.
        return agent.currentHealth <= cachedBaseHealth * retreatHealthPercent;
    }

    /// <summary>Switch to the strongest weapon in inventory if it beats current attack.</summary>
    private void EquipBestWeapon(Agent agent)
    {
        var inv = agent.inventory;
        if (inv == null) return;

        var items = inv.Items;
        if (items == null || items.Count == 0) return;

        // The agent's current damage is the bar to beat, so only a weapon strictly stronger than
        // it is equipped.
        int bestDamage = agent.stats.GetInt("attack_damage");
        ItemArtifact bestWeapon = null;

        foreach (var kvp in items)
        {
            var artifact = kvp.Key;
            if (artifact.type != ItemType.Weapon) continue;

            int dmg = artifact.stats.GetInt("attack_damage");
            if (dmg > bestDamage)
            {
                bestDamage = dmg;
                bestWeapon = artifact;
            }
        }

        if (bestWeapon == null) return;

        // Writing the new damage back raises the bar for later checks, so the same weapon is not
        // applied again every 2 seconds.
        agent.stats.Set("attack_damage", bestDamage);
        float range = bestWeapon.stats.GetFloat("attack_range");
        // A weapon whose range stat reads 0 leaves the agent's existing attack range unchanged.
        if (range > 0)
            agent.stats.Set("attack_range", range);
    }
}
