/*
 * Moves up to HOME_TAX gold from each agent with a "home" entry on its blackboard into the
 * province inventory, and logs each payment; it exits early without a city planner or a gold
 * artifact.
 */
using UnityEngine;

public static class ProvinceTaxes
{
    public const int HOME_TAX = 500;

    public static void CollectMonthlyTaxes(Province province)
    {
        if (province == null || province.cityPlanner == null)
            return;

        ItemArtifact gold = ArtifactManager.Instance.Get<ItemArtifact>("gold");
        if (gold == null)
            return;

        foreach (Agent agent in province.population)
        {
            if (!agent.blackboard.TryGet<BuildingInstance>("home", out var homeInstance) || homeInstance == null)
                continue;

            // Pays whatever is available up to the cap: an agent holding 320 gold pays 320, one
            // with none is skipped.
            int paid = Mathf.Min(HOME_TAX, agent.inventory.GetCount(gold));
            if (paid <= 0)
                continue;

            agent.inventory.Remove(gold, paid);
            province.inventory.Add(gold, paid);
            AIActivity.Set(agent, $"paid {paid} gold in taxes to {province.nation.name}");
        }
    }
}
