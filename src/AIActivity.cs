/*
 * Writes and reads an agent's activity text under one blackboard key, and reads "idle" when none
 * is stored.
 */
using UnityEngine;

public static class AIActivity
{
    public const string Key = "activity";

    public static void Set(Agent agent, string text)
    {
        agent.blackboard.Set(Key, text);
    }

    public static string Get(Agent agent)
    {
        return agent.blackboard.TryGet(Key, out string act) ? act : "idle";
    }
}
