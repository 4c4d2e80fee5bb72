/*
 * Each call recruits followers and proposes no intent of its own. It scans agents within
 * influenceRange of this agent. Every living agent that has no "jesus" blackboard entry and lies
 * within the range on the x/y plane gets a ChunkyJesusFollower behavior, and this agent is stored
 * under "jesus" on its blackboard.
 */
using UnityEngine;

public class ChunkyJesusBehavior : AIBehavior
{
    public float influenceRange = 60f;

    private float influenceRangeSq;
    private bool initialized;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        if (!initialized)
        {
            // The square is computed only on the first call, so later changes to influenceRange do
            // not change the cutoff used below.
            influenceRangeSq = influenceRange * influenceRange;
            initialized = true;
        }

        Vector3 position = agent.position;

        var nearby = AIActionExecutor.GetAgentsInRadius(position, influenceRange);

        for (int i = 0, count = nearby.Count; i < count; i++)
        {
            Agent target = nearby[i];

            if (target == agent) continue;
            if (target.IsDead) continue;

            // Any existing "jesus" entry counts as already converted, whichever agent it names, so
            // no agent is converted twice.
            bool alreadyFollowing =
                target.blackboard.TryGet("jesus", out Agent j);

            if (alreadyFollowing) continue;

            float dx = position.x - target.position.x;
            float dy = position.y - target.position.y;

            // Squared x/y distance against the cached square avoids a square root and ignores z.
            if (dx * dx + dy * dy > influenceRangeSq)
                continue;

            target.AddBehavior(new ChunkyJesusFollower());
            target.blackboard.Set("jesus", agent);
        }
        return null;
    }
}
