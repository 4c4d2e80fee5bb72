using UnityEngine;

public class IntentResolver
{
    public static bool Resolve(Agent agent, out AIIntent intent)
    {
        intent = default;

        if (!agent.blackboard.TryGet("intent", out AIIntent stored))
            return false;

        intent = stored;
        // The intent is consumed: it is removed, so a later Resolve finds none.
        agent.blackboard.Remove("intent");
        return true;
    }
}
