/*
 * Handles breeding for adults that are not pregnant, up to five matings per agent, counted in
 * "mateCount". Freethinker species also need enough lust and low stress, fatigue and fear.
 * Egg-trait species never seek partners: they accumulate dt into "eggTimer" and spawn an egg agent
 * each time it reaches 5, up to a trait-set limit. Other species keep a living "mate" on the
 * blackboard, found nearby when missing. They walk toward it and, within matingDistance, lower
 * both partners' needs and mark the female pregnant.
 */
using UnityEngine;

public class ReproduceBehavior : AIBehavior
{
    private const int EggIncubationMonths = 5;
    private const string TraitFreethinker = "freethinker";
    private const string TraitEgg = "egg";
    private const string TraitEggLow = "egg_low";
    private const string TraitEggHigh = "egg_high";
    private const string BbEggsLaid = "eggsLaid";
    private const string BbEggTimer = "eggTimer";
    private const string BbMate = "mate";
    private const string BbIsPregnant = "isPregnant";
    private const string BbPregnancyMonths = "pregnancyMonths";
    private const string BbMateCount = "mateCount";

    public float detectionRange = 5f;
    public float matingDistance = 0.5f;

    public override AIIntent? ProposeIntent(Agent agent, float dt)
    {
        if (!agent.IsAdult || agent.IsPregnant) return null;

        int mateCount = agent.blackboard.TryGet(BbMateCount, out int mc) ? mc : 0;
        if (mateCount >= 5 || mateCount >= 5) return null;

        Needs needs = agent.needs;

        if (agent.species.HasTrait(TraitFreethinker))
        {
            // Freethinkers mate only with lust of at least 25 and stress at most 50, fatigue at
            // most 60 and fear at most 50.
            if (needs.lust < 25f) return null;
            if (needs.stress > 50f || needs.fatigue > 60f || needs.fear > 50f) return null;
        }

        if (agent.species.HasTrait(TraitEgg))
        {
            if (!agent.blackboard.TryGet(BbEggsLaid, out int eggsLaid)) eggsLaid = 0;
            int maxEggs = GetMaxEggs(agent);

            if (eggsLaid >= maxEggs) return null;

            if (!agent.blackboard.TryGet(BbEggTimer, out float timer)) timer = 0f;

            // dt is added unscaled. With dt 1 per call, an egg is laid on every fifth call and the
            // timer resets to 0.
            timer += dt;
            if (timer >= EggIncubationMonths)
            {
                LayEgg(agent);
                agent.blackboard.Set(BbEggsLaid, eggsLaid + 1);
                agent.blackboard.Set(BbEggTimer, 0f);
            }
            else
            {
                agent.blackboard.Set(BbEggTimer, timer);
                AIActivity.Set(agent, $"preparing egg {eggsLaid + 1}/{maxEggs} ({timer:0.0}/{EggIncubationMonths})");
            }

            return null;
        }

        if (!agent.blackboard.TryGet(BbMate, out Agent mate) || mate == null || mate.IsDead)
        {
            mate = FindMate(agent);
            if (mate == null) return null;
            agent.blackboard.Set(BbMate, mate);
        }

        float distSqr = (agent.position - mate.position).sqrMagnitude;
        float matingDistSqr = matingDistance * matingDistance;

        if (distSqr <= matingDistSqr)
        {
            AIActivity.Set(agent, "mating");
            // Mating removes 50 lust and 10 stress from both partners, flooring each at 0.
            agent.needs.lust = needs.lust > 50f ? needs.lust - 50f : 0f;
            mate.needs.lust = mate.needs.lust > 50f ? mate.needs.lust - 50f : 0f;
            agent.needs.stress = needs.stress > 10f ? needs.stress - 10f : 0f;
            mate.needs.stress = mate.needs.stress > 10f ? mate.needs.stress - 10f : 0f;

            Mate(agent, mate);
            return null;
        }

        // Priority grows with lust: lust 60 gives 5 + 6 = 11.
        return new AIIntent
        {
            type = AIIntentType.Mate,
            target = mate.position,
            priority = 5f + needs.lust * 0.1f
        };
    }

    private Agent FindMate(Agent self)
    {
        // The candidate must be the same artifact kind, the other gender, an adult, alive, not
        // pregnant, with lust of at least 20, and strictly nearer than detectionRange.
        float minDist = detectionRange * detectionRange;
        Agent nearest = null;
        string targetId = self.Artifact.id;
        var agents = AIActionExecutor.GetAgentsInRadius(self.position, detectionRange);

        for (int i = 0; i < agents.Count; i++)
        {
            Agent other = agents[i];
            if (other == self) continue;
            if (!other.IsAdult || other.IsDead || other.IsPregnant) continue;
            if (other.gender == self.gender) continue;
            if (other.needs.lust < 20f) continue;
            if (other.Artifact.id != targetId) continue;

            float distSqr = (self.position - other.position).sqrMagnitude;
            if (distSqr < minDist)
            {
                minDist = distSqr;
                nearest = other;
            }
        }

        return nearest;
    }

    private void Mate(Agent agent, Agent mate)
    {
        // If the agent is not Female, the mate is treated as the female.
        Agent female = (agent.gender == Gender.Female) ? agent : mate;
        Agent male = (female == agent) ? mate : agent;

        if (female.IsPregnant) return;
        int femaleMateCount = female.blackboard.TryGet(BbMateCount, out int fmc) ? fmc : 0;
        int maleMateCount = male.blackboard.TryGet(BbMateCount, out int mmc) ? mmc : 0;
  
        // The five-mating cap is checked again for both partners, since the mate's own count was
        // not checked when it was chosen.
        if (femaleMateCount >= 5 || maleMateCount >= 5) return;

        // Both partners store each other as "mate" and each count rises by one, whichever side
        // called.
        female.blackboard.Set(BbIsPregnant, true);
        female.blackboard.Set(BbPregnancyMonths, 0f);
        female.blackboard.Set(BbMate, male);
        male.blackboard.Set(BbMate, female);

        female.blackboard.Set(BbMateCount, femaleMateCount + 1);
        male.blackboard.Set(BbMateCount, maleMateCount + 1);
    }

    private void LayEgg(Agent agent)
    {
        InfiniteBox.Instance.Agents.Spawn(
            agent.Artifact.id,
            agent.position,
            false,
            agent,
            true
        );
        AIActivity.Set(agent, "laid an egg!");
    }

    private int GetMaxEggs(Agent agent)
    {
        // egg_low is checked first, so a species with both traits lays 2. The default is 5.
        if (agent.species.HasTrait(TraitEggLow)) return 2;
        if (agent.species.HasTrait(TraitEggHigh)) return 10;
        return 5;
    }
}
