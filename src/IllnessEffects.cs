#if MODDING_ENABLED
using UnityEngine;


public class IllnessEffects
{
    private static Stats GetNecrosisShit()
    {
        Stats valDudes = new Stats();
        valDudes.Set("speed", -2.5f);
        valDudes.Set("attack_damage", -10);
        return valDudes;
    }
    public static void NecrosisBegin(Agent agent)
    {

        agent.stats.Add(GetNecrosisShit());
    }

    public static void NecrosisEnd(Agent agent)
    {
        agent.stats.Subtract(GetNecrosisShit());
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
