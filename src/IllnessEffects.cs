#if MODDING_ENABLED
using UnityEngine;


public class IllnessEffects
{
    private static Stats GetNecrosisStats()
    {
        Stats stats = new Stats();
        stats.Set("speed", -2.5f);
        stats.Set("attack_damage", -10);
        return stats;
    }
    public static void NecrosisBegin(Agent agent)
    {

        agent.stats.Add(GetNecrosisStats());
    }

    public static void NecrosisEnd(Agent agent)
    {
        agent.stats.Subtract(GetNecrosisStats());
        Debug.Log($"{agent.agentName} has recovered from the Necrotic Plague.");
    }

    public static void NecrosisTick(Agent agent)
    {
        if (agent == null || agent.IsDead)
            return;

        if (!agent.HasIllness("necrotic_plague"))
            return;

        // Apply damage-over-time
        agent.currentHealth -= 5;
    }
}

#endif
