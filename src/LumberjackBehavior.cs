/*
 * Makes agents chop nearby trees and returns null whenever no movement is needed. Agents that are
 * not lumberjacks, or freethinkers who are too afraid or tired, release their reserved tree. A
 * province lumberjack without an axe first walks to the campfire to take one when the province
 * holds more than 10. A tree is reserved by storing its cell on the blackboard and setting its
 * chopper. Chops fire when a per-agent timer, kept on the blackboard, reaches a cooldown shortened
 * by an axe and slowed by fatigue.
 */
using System.Collections.Generic;
using UnityEngine;

public class LumberjackBehavior : AIBehavior
{
    public float detectionRange = 4f;
    public float chopRange = 0.5f;
    public int chopDamage = 5;
    public float chopCooldown = 0.4f;

    private const float TOO_AFRAID = 50f;
    private const float VERY_TIRED = 70f;
    private const float HUNGRY = 55f;
    private const float STRESSED = 60f;
    private const float CAMPFIRE_RANGE = 1.5f;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        // Scaling by Calenda.TimeScale makes the chop timer advance in game time.
        dt *= Calenda.TimeScale;

        Needs needs = agent.needs;

        // && binds tighter than ||, so this means a free agent with no profession, or a province
        // member whose profession is lumberjack.
        bool visuallyLumberjack = agent.profession == null && agent.province == null 
                               || agent.province != null && agent.profession?.id == "lumberjack";

        // Fear and fatigue only stop species with the freethinker trait; others keep chopping at
        // any level.
        bool terrified = needs.fear >= TOO_AFRAID && agent.species.HasTrait("freethinker");
        bool exhausted = needs.fatigue >= VERY_TIRED && agent.species.HasTrait("freethinker");

        bool shouldLumber = visuallyLumberjack && !terrified && !exhausted;

        if (!shouldLumber)
        {
            ReleaseReservedTree(agent);
            return null;
        }

        ItemArtifact axe = ArtifactManager.Instance.Get<ItemArtifact>("axe");

        if (agent.province != null && agent.province.campfire != null && axe != null)
        {
            bool hasAxe = agent.inventory.HasItem(axe);
            int provAxes = agent.province.inventory.GetCount(axe);
            
            if (!hasAxe && provAxes > 10)
            {
                Vector3 target = agent.province.campfire.gameObject.transform.position;
                Vector3 diff = agent.position - target;
                
                if (diff.sqrMagnitude > CAMPFIRE_RANGE * CAMPFIRE_RANGE)
                {
                    AIActivity.Set(agent, "going to get an axe");
                    return new AIIntent
                    {
                        type = AIIntentType.Wander,
                        target = target,
                        priority = 15f
                    };
                }
                else
                {
                    // Within 1.5 units of the campfire, one axe moves from the province stock to
                    // the agent, and nothing else happens this tick.
                    agent.province.inventory.Remove(axe, 1);
                    agent.inventory.Add(axe, 1);
                    AIActivity.Set(agent, "picked up an axe");
                    return null;
                }
            }
        }
        TreeInstance tree = null;
        if (agent.blackboard.TryGet("reservedTreePos", out Vector3Int reservedPos))
        {
            if (InfiniteBox.Instance.Trees._trees.TryGetValue(reservedPos, out var stored))
            {
                tree = stored;
            }
        }
        // The agent searches again when it has no stored tree or another agent holds the stored
        // one, and it claims whatever it finds.
        if (tree == null || (tree.currentChopper != null && tree.currentChopper != agent))
        {
            tree = InfiniteBox.Instance.Trees.FindNearestTree(agent, detectionRange);

            if (tree != null)
            {
                tree.currentChopper = agent;
                agent.blackboard.Set("reservedTreePos", tree.CellPosition);
            }
        }

        if (tree == null) return null;

        float distSqr = AIUtils.Distance2DSqr(agent.position, tree.Position);
        if (distSqr > chopRange * chopRange)
        {
            AIActivity.Set(agent, "heading to chop a tree");
            return new AIIntent
            {
                type = AIIntentType.CutTree,
                target = tree.Position,
                priority = GetPriority(needs)
            };
        }

        AIActivity.Set(agent, "chopping a tree");

        if (!agent.blackboard.TryGet("lastChopTimer", out float timer))
            timer = 0f;

        // An axe halves the cooldown, from 0.4 to 0.2 seconds with the defaults.
        float currentCooldown = agent.inventory.HasItem(axe) ? chopCooldown * 0.5f : chopCooldown;
        // Lerp clamps its input, so fatigue 0 gives full speed and fatigue 100 gives 0.4. At
        // fatigue 50 the factor is 0.7, and with an axe a chop takes about 0.2/0.7 ≈ 0.29 scaled
        // seconds.
        float fatigueSlowdown = Mathf.Lerp(1f, 0.4f, needs.fatigue / 100f);
        timer += dt * fatigueSlowdown;

        if (timer >= currentCooldown)
        {
            ChopTree(tree, agent);
            
            // Each chop lowers hunger and stress, floored at 0, and raises fatigue, capped at 100.
            needs.hunger = Mathf.Max(0f, needs.hunger - 1.5f);
            needs.stress = Mathf.Max(0f, needs.stress - 0.5f);
            needs.fatigue = Mathf.Min(100f, needs.fatigue + 1f);
            
            timer = 0f;
        }

        agent.blackboard.Set("lastChopTimer", timer);
        return null;
    }
    private void ReleaseReservedTree(Agent agent)
    {
        if (agent.blackboard.TryGet("reservedTreePos", out Vector3Int pos))
        {
            if (InfiniteBox.Instance.Trees._trees.TryGetValue(pos, out TreeInstance tree))
            {
                if (tree.currentChopper == agent)
                    tree.currentChopper = null;
            }
            agent.blackboard.Remove("reservedTreePos");
        }
    }

    private float GetPriority(Needs needs)
    {
        // The base priority is 4, plus 3 when hungry and 2 when stressed, so it ranges from 4 to
        // 9.
        float priority = 4f;
        if (needs.hunger >= HUNGRY) priority += 3f;
        if (needs.stress >= STRESSED) priority += 2f;
        return priority;
    }

    private void ChopTree(TreeInstance tree, Agent acta)
    {
        if (tree == null) return;
        InfiniteBox.Instance.Trees.DamageTree(tree.CellPosition, chopDamage, tree, acta);
    }
}
