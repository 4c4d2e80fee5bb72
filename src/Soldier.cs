/*
 * Positions soldiers, and returns no intent while any living foreign-nation agent is within 12
 * units or the soldier is asleep, leaving combat to other behaviors. When its nation is at war and
 * its province has a living commander, the soldier follows that commander to within 3 units.
 * Otherwise it takes a parade slot behind the commander or the province centre. The slot comes
 * from its rank in a name-sorted list of same-profession province members and is recomputed every
 * 10 seconds.
 */
using System.Collections.Generic;
using UnityEngine;

public class Soldier : AIBehavior
{
    private const float DETECT_RANGE = 12f;

    private float formationOffsetTimer = 0f;
    private Vector3 assignedFormationOffset;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        Province province = agent.province;
        if (province == null) return null;
        foreach (var other in AIActionExecutor.GetAgentsInRadius(agent.position, DETECT_RANGE))
        {
            if (other.IsDead) continue;
            if (other.province != null && other.province.nation != province.nation)
            {
                // A single foreign agent anywhere within DETECT_RANGE is enough to give up this
                // tick.
                return null;
            }
        }
        if (agent.sleeping) return null;

        // The commander is the first living member of the province population whose profession is
        // commander.
        Agent provinceCommander = FindProvinceCommander(province);
        bool atWar = InfiniteBox.Instance.Nations.activeWars.Exists(w => w.IsParticipant(province.nation));

        if (atWar && provinceCommander != null)
        {
            Vector3 commanderPos = provinceCommander.position;
            // The squared threshold of 9 means following until within 3 units.
            if (Vector3.SqrMagnitude(agent.position - commanderPos) > 9f)
            {
                AIActivity.Set(agent, $"Following Commander {provinceCommander.agentName} into war.");
                return new AIIntent
                {
                    type = AIIntentType.CutTree,
                    target = commanderPos,
                    priority = 50f
                };
            }
            else
            {
                AIActivity.Set(agent, "In step with commander, surveying area.");
                return null;
            }
        }

        formationOffsetTimer -= dt;
        // The offset's y is always at most -1.2 once computed, so the zero check only forces the
        // first calculation.
        if (formationOffsetTimer <= 0f || assignedFormationOffset == Vector3.zero)
        {
            formationOffsetTimer = 10f;
            assignedFormationOffset = CalculateFormationOffset(agent, province);
        }

        // Without a commander, the formation forms around the province centre instead.
        Vector3 saluteSpot = (provinceCommander != null
            ? provinceCommander.position
            : province.GetWorldCenter()) + assignedFormationOffset;

        if (Vector3.SqrMagnitude(agent.position - saluteSpot) > 0.5f)
        {
            AIActivity.Set(agent, "Standing down from active combat. Moving into parade formation.");
            return new AIIntent
            {
                type = AIIntentType.CutTree,
                target = saluteSpot,
                priority = 40f
            };
        }
        AIActivity.Set(agent, "Standing in formation.");
        return null;
    }

    private Agent FindProvinceCommander(Province province)
    {
        for (int i = 0; i < province.population.Count; i++)
        {
            var pop = province.population[i];
            if (pop != null && !pop.IsDead &&
                pop.profession != null && pop.profession.id == "commander")
            {
                return pop;
            }
        }
        return null;
    }

    private Vector3 CalculateFormationOffset(Agent agent, Province province)
    {
        var soldierList = new List<Agent>();
        for (int i = 0; i < province.population.Count; i++)
        {
            var pop = province.population[i];
            if (pop != null && !pop.IsDead &&
                pop.profession != null && pop.profession.id == agent.profession.id)
            {
                soldierList.Add(pop);
            }
        }

        // Ordinal name sorting gives every soldier the same ranking, so slots do not collide
        // unless names repeat.
        soldierList.Sort((a, b) => string.Compare(a.agentName, b.agentName, System.StringComparison.Ordinal));

        int index = soldierList.IndexOf(agent);
        // A soldier missing from the list falls back to slot 0.
        if (index < 0) index = 0;

        int columns = 5;
        int row = index / columns;
        int col = index % columns;

        float spacing = 1.2f;

        // col - 2.5 yields x offsets of -3.0, -1.8, -0.6, 0.6 and 1.8. For index 7: row 1, col 2,
        // x = -0.6, y = -2.4, so rows stack below the anchor.
        float xOffset = (col - columns / 2f) * spacing;
        float yOffset = -(row + 1) * spacing;

        return new Vector3(xOffset, yOffset, 0f);
    }
}
