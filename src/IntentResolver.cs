using UnityEngine;

public class IntentResolver
{
    public static bool Resolve(Agent agent, out AIIntent intent)
    {
        intent = default;

        if (!agent.blackboard.TryGet("intent", out AIIntent stored))
            return false;

        intent = stored;
        // The intent is consumed by overwriting it with default rather than removing it, so a
        // later TryGet still succeeds.
        agent.blackboard.Set("intent", default(AIIntent));
        return true;
    }
}
