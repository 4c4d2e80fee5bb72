/*
 * Simulates one creature: its health, age and life stage, needs and emotion, traits, illnesses,
 * profession and AI. Tick runs every frame on calendar-scaled time. It kills agents at zero health
 * and ends long sleeps. It also updates needs and illness at intervals, lets the AIController
 * adjust intent, resolves a final intent into the blackboard and carries it out each frame.
 * AdvanceOneDay drives the calendar side: egg incubation, the sleep countdown, aging with old-age
 * death, growing up and pregnancy. Much shared state, such as intent, sleep, pregnancy, profession
 * and attack times, lives in the blackboard under string keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;

public class Agent
{
    public string agentName;

    public AgentArtifact Artifact;

    public Vector3 position;

    public int currentHealth;

    public bool IsEgg { get; private set; } = false;

    public bool IsDead { get; private set; } = false;

    public bool IsBaby { get; private set; } = false;

    /// <summary>
    /// The first matching species trait in this order decides, so "adult_immediate" wins over any
    /// age trait. Without a species or a matching trait the threshold is 18. AdvanceOneDay repeats
    /// the same order when it decides to call GrowUp.
    /// </summary>
    public bool IsAdult
    {
        get
        {
            if (species != null)
            {
                if (species.HasTrait("adult_immediate")) return true;
                if (species.HasTrait("adult_age_3")) return Age >= 3f;
                if (species.HasTrait("adult_age_10")) return Age >= 10f;
                if (species.HasTrait("adult_age_18")) return Age >= 18f;
                if (species.HasTrait("adult_age_50")) return Age >= 50f;
            }
            return Age >= 18f;
        }
    }

    public float Age { get; private set; }

    public event Action OnDeath;

    public event Action OnGrownUp;

    public event Action<int> OnDamaged;

    public float currentSpeed;

    public Gender gender;

    public SizeArtifact size;

    public Species species;

    public HashSet<AgentTraitArtifact> traits = new HashSet<AgentTraitArtifact>();

    public List<IllnessArtifact> illnesses = new List<IllnessArtifact>();

    public Stats stats = new Stats();

    public float nextAITick;

    /// <summary>
    /// Reads the "isPregnant" blackboard flag, and a missing key counts as not pregnant; GiveBirth
    /// sets it back to false.
    /// </summary>
    public bool IsPregnant
    {
        get
        {
            return blackboard.TryGet("isPregnant", out bool v) && v;
        }
    }

    /// <summary>
    /// A missing "pregnancyMonths" key reads as 0. AdvanceOneDay adds one fifteenth per day while
    /// pregnant.
    /// </summary>
    public float PregnancyMonths
    {
        get
        {
            if (!blackboard.TryGet("pregnancyMonths", out float v)) return 0f;
            return v;
        }
        set => blackboard.Set("pregnancyMonths", value);
    }

    public Inventory inventory { get; private set; } = new Inventory();
    public List<Agent> children = new List<Agent>();

    public AIBlackboard blackboard = new AIBlackboard();

    public Needs needs { get; private set; } = new Needs(); // custom needs object
    public EmotionState emotion { get; private set; } = new EmotionState(); // custom emotion state

    /// <summary>
    /// Counts scaled seconds down to the next decision; starting at 0 makes the first Tick decide
    /// at once.
    /// </summary>
    private float thinkTimer = 0f;
    private float thinkElapsed = 0f; // scaled seconds since the last decision
    private const float THINK_INTERVAL = 0.05f; // seconds between decisions
    private float _illnessTickTimer = 0f;
    private const float ILLNESS_TICK_INTERVAL = 1f; // seconds between illness effects

    public Agent lastAttacker = null;

    public Province province = null;

    public ProfessionArtifact profession = null;

    public bool sleeping = false; // check if agent is sleeping

    /// <summary>
    /// Health at the end of the previous Tick, compared against current health to raise OnDamaged.
    /// </summary>
    private int _lastHealth;

    /// <summary>
    /// Counted in months of 15 days: 9 months at 2/30 per day hatch after 135 days.
    /// </summary>
    private float eggMonthsRemaining;

    public string EggSpeciesId;

    private AIController _aiController;

    /// <summary>
    /// At 1/15 month per day, birth comes 30 days after pregnancy starts.
    /// </summary>
    private const float PregnancyLengthMonths = 2f;

    /// <summary>
    /// Eggs keep Age 0, health 1 and speed 0 until Hatch. Other agents start at age 0 as babies or
    /// 18 otherwise, with full health from stats. Babies get raised hunger, fatigue and fear after
    /// needs.Reset. The AI is built after IsBaby is set, so its behavior filter sees the right
    /// stage.
    /// </summary>
    public Agent(AgentArtifact Artifact, Vector3 spawnPosition, Gender gender, bool isBaby = false, bool isEgg = false)
    {
        this.Artifact = Artifact;
        this.stats.Add(Artifact.stats); // its own copy: illnesses, traits and weapons change only this agent
        this.agentName = NameGenerator.Generate(ArtifactManager.Instance.Get<NameArtifact>(Artifact.nametemplateid));
        this.position = spawnPosition;
        this.IsEgg = isEgg;
        this.currentSpeed = stats.GetFloat("speed");
        this.gender = gender;
        this.IsBaby = isBaby;

        if (IsEgg)
        {
            eggMonthsRemaining = 9f;
            currentHealth = 1; // eggs aren't really injurable
            currentSpeed = 0f;
        }
        else
        {
            this.Age = isBaby ? 0f : 18f;
            this.currentHealth = stats.GetInt("health");
        }

        _lastHealth = currentHealth;
        needs.Reset();
        if (isBaby)
        {
            needs.hunger = 20f;
            needs.fatigue = 30f;
            needs.fear = 10f;
        }

        RebuildAI();
        InfiniteBox.Instance.Species?.RegisterAgent(this);
    }

    /// <summary>
    /// Builds a fresh controller from the artifact's default behaviors and leaves out AdultOnly
    /// ones for babies. Behaviors added to the old controller, such as profession ones, are dropped
    /// with it.
    /// </summary>
    private void RebuildAI()
    {
        var behaviors = Artifact.defaultBehaviors;

        var filtered = new List<AIBehavior>(behaviors.Count);
        for (int i = 0; i < behaviors.Count; i++)
        {
            var b = behaviors[i];
            if (IsBaby && b.AdultOnly)
                continue;

            filtered.Add(b);
        }

        _aiController = new AIController(this, filtered);
    }

    public void Tick(float deltaTime)
    {
        if (IsDead) { return; }

        // Health can be lowered from outside between ticks, and this turns it into a death on the
        // next Tick, eggs included.
        if (currentHealth <= 0 && !IsDead)
        {
            Die(); // killed by something?
            return;
        }

        // Eggs stop here: they neither wake, think nor act.
        if (IsEgg) { return; }
        // Wake up at 300 seconds
        if (sleeping && blackboard.TryGet("sleepTimer", out float sleepTimer))
        {
            // This method only reads and resets "sleepTimer". Clearing a stored Sleep intent keeps
            // the agent from acting on it after waking.
            if (sleepTimer >= 300f)
            {
                sleeping = false;
                blackboard.Set("sleepTimer", 0f);

                if (blackboard.TryGet("intent", out AIIntent intent) &&
                    intent.type == AIIntentType.Sleep)
                {
                    blackboard.Set("intent", default(AIIntent));
                }
            }
        }


        // All timing below uses calendar-scaled time, so a TimeScale of 0 stops the think timer.
        float modifiedDeltaTime = deltaTime * Calenda.TimeScale;

        // Decisions run at most once per 0.05 scaled seconds and are given all the scaled time
        // since the last one, while the stored intent is executed every tick. With a large time
        // scale, one tick can overshoot the interval, and the timer then resets.
        thinkTimer -= modifiedDeltaTime;
        thinkElapsed += modifiedDeltaTime;
        if (thinkTimer <= 0f)
        {
            thinkTimer = THINK_INTERVAL;
            // With scaled steps of 0.04, the first Tick decides with 0.04 and sets the timer to
            // 0.05. The next Tick leaves 0.01, and the third decides with the accumulated 0.08.
            float thinkDeltaTime = thinkElapsed;
            thinkElapsed = 0f;

            // Needs and emotion change only while the "emotions" console variable is on; illness
            // still progresses.
            if (Consul.GetConvarBool("emotions"))
            {
                UpdateNeeds(thinkDeltaTime);
            }

            UpdateIllnessLogic(thinkDeltaTime);

            // 1) Let behaviors modify intent (AIController)
            _aiController.Tick(thinkDeltaTime);

            // 2) Resolve final intent (IntentResolver)
            if (!IntentResolver.Resolve(this, out var resolved) || resolved.type == AIIntentType.None)
            {
                // When nothing resolves, the agent wanders at its current position with priority
                // 0.5, so each decision stores an intent that is not None.
                resolved = new AIIntent
                {
                    type = AIIntentType.Wander,
                    target = position,
                    priority = 0.5f
                };
            }

            blackboard.Set("intent", resolved);
        }

        // Runs every Tick with the frame's scaled delta, also between decisions, on whatever
        // intent is stored at the time.
        if (blackboard.TryGet("intent", out AIIntent current))
        {
            AIActionExecutor.Execute(this, current, modifiedDeltaTime);
        }

        // Any health loss since the last Tick, from any source, is reported once as a single
        // summed amount, and healing raises nothing. A Tick that ends in death returns earlier and
        // reports no damage.
        if (currentHealth < _lastHealth)
        {
            int damage = _lastHealth - currentHealth;
            OnDamaged?.Invoke(damage);
        }
        _lastHealth = currentHealth;
    }

    /// <summary>
    /// IsDead is set first, so Tick and AdvanceOneDay ignore the agent while OnDeath handlers run.
    /// Removal from the agent registry comes last.
    /// </summary>
    public void Die()
    {
        IsDead = true;
        InfiniteBox.Instance.Species?.UnregisterAgent(this);
        province?.removeAgent(this);
        OnDeath?.Invoke();
        InfiniteBox.Instance.Agents.RemoveAgent(this);
    }

    public void AdvanceOneDay()
    {
        if (IsDead) return;

        if (IsEgg)
        {
            eggMonthsRemaining -= 2f / 30f;
            if (eggMonthsRemaining <= 0f) Hatch();
            return;
        }

        // count down sleep days while sleeping
        if (sleeping)
        {
            // A sleeping agent without a "sleepDaysRemaining" entry skips the whole day, including
            // aging and pregnancy.
            if (!blackboard.TryGet("sleepDaysRemaining", out int daysRemaining)) return;

            daysRemaining--;
            // At zero the agent wakes and the day goes on; otherwise the lower count is stored and
            // shown as activity.
            if (daysRemaining <= 0)
            {
                WakeUp();
                // continue processing the rest (aging, pregnancy, etc.)
            }
            else
            {
                blackboard.Set("sleepDaysRemaining", daysRemaining);
                AIActivity.Set(this, $"sleeping ({daysRemaining} days left)");
            }
        }

        // A year is 15 days per calendar month, and Age grows by one such day.
        float daysPerYear = Calenda.Months.Length * 15;
        int startMonth = Mathf.FloorToInt(Age);
        Age += 1f / daysPerYear;

        int endMonth = Mathf.FloorToInt(Age);
        // The old-age roll happens once for each whole year crossed from 40 on, with chance (age −
        // 39) × 2%. That is 2% on reaching 40 and 12% on reaching 45, rising to 100% at 89.
        if (endMonth > startMonth && endMonth >= 40) // starting at 40 monthly apply 2% older chance to die
        {
            float deathChance = (endMonth - 39) * 0.02f;
            if (UnityEngine.Random.value < deathChance)
            {
                Die();
                return;
            }
        }

        float adultAge = 18f;
        if (species != null)
        {
            if (species.GetTrait("adult_immediate") != null) adultAge = 0f;
            else if (species.GetTrait("adult_age_3") != null) adultAge = 3f;
            else if (species.GetTrait("adult_age_10") != null) adultAge = 10f;
            else if (species.GetTrait("adult_age_18") != null) adultAge = 18f;
            else if (species.GetTrait("adult_age_50") != null) adultAge = 50f;
        }

        // Only babies grow up; an agent created as a non-baby never becomes IsBaby.
        if (IsBaby && Age >= adultAge) GrowUp();

        if (IsPregnant)
        {
            PregnancyMonths += 1f / 15f;
            if (PregnancyMonths >= PregnancyLengthMonths)
            {
                GiveBirth();
            }
        }
    }

    /// <summary>
    /// Rebuilding the AI brings back the AdultOnly behaviors left out while a baby. OnGrownUp fires
    /// after the profession step.
    /// </summary>
    private void GrowUp()
    {
        IsBaby = false;
        RebuildAI();

        if (province != null)
        {
            // Profession behaviors are added to the controller just rebuilt from the defaults.
            AssignProfession();
        }

        OnGrownUp?.Invoke();
    }
    /// <summary>
    /// Spawns a baby of the mother's own artifact at her position. The pregnancy flag and months
    /// are cleared even if the spawn returns null, so the pregnancy ends either way.
    /// </summary>
    private void GiveBirth()
    {
        Agent newborn = InfiniteBox.Instance.Agents.Spawn(this.Artifact.id, this.position, true, parent: this);
        if (newborn != null)
            children.Add(newborn);

        if (province != null && newborn != null)
        {
            newborn.province = province;
            province.addAgent(newborn);
        }

        blackboard.Set("isPregnant", false);
        blackboard.Set("pregnancyMonths", 0f);
    }
    /// <summary>
    /// Health and speed are read from stats again at hatching. The agent becomes a baby aged 0 and
    /// then grows up through AdvanceOneDay like any other baby.
    /// </summary>
    private void Hatch()
    {
        IsEgg = false;
        IsBaby = true;
        Age = 0f;
        currentSpeed = stats.GetFloat("speed");
        currentHealth = stats.GetInt("health");
        RebuildAI(); // rebuild in case isBaby affects AIBehavior active state

        AIActivity.Set(this, "hatched");
    }
    /// <summary>
    /// Attack times are kept in the blackboard per target, keyed by its hash code; -999 is returned
    /// when none is recorded.
    /// </summary>
    public float GetLastAttackTime(Agent target)
    {
        string key = $"lastAttack_{target.GetHashCode()}";
        if (!blackboard.TryGet(key, out float time)) return -999f;
        return time;
    }

    public void SetLastAttackTime(Agent target, float time)
    {
        string key = $"lastAttack_{target.GetHashCode()}";
        blackboard.Set(key, time);
    }

    public void AddItem(ItemArtifact item, int amount = 1)
    {
        inventory.Add(item, amount);
    }

    /// <summary>
    /// Ends sleep early from the day countdown, zeroing the days left and dropping a stored Sleep
    /// intent, as Tick does for the timer.
    /// </summary>
    private void WakeUp()
    {
        sleeping = false;
        blackboard.Set("sleepDaysRemaining", 0);

        if (blackboard.TryGet("intent", out AIIntent intent) &&
            intent.type == AIIntentType.Sleep)
        {
            blackboard.Set("intent", default(AIIntent));
        }

        AIActivity.Set(this, "woke up");
    }

    /// <summary>
    /// Rates are per scaled second of think time. With hunger 50, fatigue 40 and fear 10, stress
    /// rises by 0.025 + 0.02 + 0.01 = 0.055 per second.
    /// </summary>
    private void UpdateNeeds(float dt)
    {
        if (IsDead) { return; }

        if (sleeping) { return; }

        needs.fatigue += dt * 0.1f;                 // tiredness over time
        needs.hunger += dt * 0.1f;                  // hunger over time
        // Boredom, and lust for adults, grow at THINK_INTERVAL, 0.05 per scaled second.
        needs.boredom += dt * THINK_INTERVAL;
        needs.fear = Mathf.Max(0f, needs.fear - dt * 0.2f);     // fear slowly fades

        float stressIncrease =
            needs.hunger * 0.0005f +
            needs.fatigue * 0.0005f +
            needs.fear * 0.001f;

        needs.stress += stressIncrease * (dt);

        if (IsAdult)
        {
            needs.lust += dt * THINK_INTERVAL;
        }
        else
        {
            needs.lust = 0;
        }

        // Emotion is computed before ClampAll, so it sees the unclamped values.
        emotion.UpdateEmotion(needs, Artifact.emotionArtifactId);
        needs.ClampAll();
    }

    private void ApplyDailyNeedsEffects()
    {
        // Starvation / dehydration
        if (needs.hunger >= 90f) currentHealth -= 2;
        // Exhaustion
        if (needs.fatigue >= 90f) currentHealth -= 1;
        // Extreme stress
        if (needs.stress >= 95f) currentHealth -= 1;

        // Daily recovery
        needs.fatigue -= 10f;
        needs.stress -= 5f;
        needs.ClampAll();
    }

    /// <summary>
    /// Only adults without a province found a nation. Its name comes from the species' nation name
    /// template.
    /// </summary>
    public void TryFoundNation()
    {
        if (IsAdult && province == null)
        {
            InfiniteBox.Instance.Nations.FoundNation(this, NameGenerator.Generate(ArtifactManager.Instance.Get<NameArtifact>(species.Artifact.nationnameid)));
        }
    }

    /// <summary>
    /// Adults already in a province create another province in the same nation, passing themselves
    /// to CreateProvince.
    /// </summary>
    public void TryFoundProvince()
    {
        if (IsAdult && province != null)
        {
            InfiniteBox.Instance.Nations.CreateProvince(province.nation, "Test Province", this);
        }
    }

    /// <summary>
    /// Does nothing if the agent already has a profession or lacks a province or city planner. A
    /// candidate must have its required building in the province and be pool-allowed, and a
    /// one-per-province profession must still be free. With no candidates the agent stays without a
    /// profession.
    /// </summary>
    public void AssignProfession()
    {
        if (profession != null) return;
        if (province == null) return;
        if (province.cityPlanner == null) return;

        var allProfessions = ArtifactManager.Instance.GetAll<ProfessionArtifact>().ToList();
        List<ProfessionArtifact> possible = new List<ProfessionArtifact>();

        foreach (var p in allProfessions)
        {
            // Requires a specific building?
            if (!string.IsNullOrEmpty(p.requiredBuilding))
            {
                bool hasBuilding = province.cityPlanner.buildings.Any(b =>
                    b != null && b.Artifact != null && b.Artifact.id == p.requiredBuilding
                );

                if (!hasBuilding) continue;
            }

            // Pool allowed?
            if (!p.poolAllowed) continue;

            // Only one allowed per province?
            if (p.onlyOneAllowed)
            {
                // This agent has no profession yet, so it never blocks itself here.
                bool exists = province.population.Any(a =>
                    a != null && a.profession != null && a.profession.id == p.id
                );

                if (exists) continue;
            }

            possible.Add(p);
        }

        if (possible.Count == 0)
            return; // stays unemployed

        // Picks uniformly, since the upper bound of Random.Range for ints is exclusive.
        profession = possible[UnityEngine.Random.Range(0, possible.Count)];
        blackboard.Set("profession", profession.id);
        ApplyProfessionBehaviors();
        AIActivity.Set(this, $"became {profession.name}");
    }

    /// <summary>
    /// Takes the old profession's behaviors out of the controller before adding the new ones, so
    /// switching jobs does not stack behaviors. A null argument keeps the current profession.
    /// </summary>
    public void SetProfession(ProfessionArtifact newProfession)
    {
        if (newProfession == null) return;

        RemoveProfessionBehaviors(); // important for switching jobs later
        profession = newProfession;
        blackboard.Set("profession", profession.id);
        ApplyProfessionBehaviors();
        AIActivity.Set(this, "became " + profession.name);
    }

    private void RemoveProfessionBehaviors()
    {
        if (_aiController == null || profession == null || profession.behaviors == null)
            return;

        foreach (var beh in profession.behaviors)
        {
            _aiController.RemoveBehavior(beh);
        }
    }

    private void ApplyProfessionBehaviors()
    {
        if (_aiController == null || profession == null || profession.behaviors == null)
            return;

        _aiController.AddBehaviors(profession.behaviors);
    }
    /// <summary>
    /// Adds to the current controller only, so the behavior is lost on the next RebuildAI, such as
    /// at GrowUp or Hatch.
    /// </summary>
    public void AddBehavior(AIBehavior beh)
    {
        List<AIBehavior> list = new List<AIBehavior>();
        list.Add(beh);
        _aiController.AddBehaviors(list);
    }

    /// <summary>
    /// Rebuilds only the set from the artifact's trait ids and leaves stats unchanged. Unknown ids
    /// are skipped, and opposites are then resolved across the whole set.
    /// </summary>
    public void RebuildTraits()
    {
        traits.Clear();

        foreach (var traitId in Artifact.traitIds)
        {
            var trait = ArtifactManager.Instance.GetAll<AgentTraitArtifact>()
                .FirstOrDefault(st => st.id == traitId);

            if (trait != null)
                traits.Add(trait);
        }

        ResolveOpposites();
    }

    /// <summary>
    /// Unknown or already present traits change nothing.
    /// </summary>
    public void AddTrait(string traitId)
    {
        var trait = ArtifactManager.Instance.Get<AgentTraitArtifact>(traitId);
        if (trait == null) return;

        if (traits.Contains(trait))
            return; // already has trait

        // The new trait's stats are added, and the stats of the opposites it removes are taken off.
        traits.Add(trait);

        if (trait.stats != null)
            stats.Add(trait.stats);

        // Opposites lose their stats while they are still in the set; ResolveOpposites then
        // removes them.
        foreach (var opposite in traits.Where(t => t.stats != null && trait.oppositeTraitIds != null && trait.oppositeTraitIds.Contains(t.id)))
            stats.Subtract(opposite.stats);
        ResolveOpposites(trait);
    }

    /// <summary>
    /// Stats are subtracted only if the trait was present, so removing it twice subtracts once.
    /// </summary>
    public void RemoveTrait(AgentTraitArtifact trait)
    {
        if (!traits.Remove(trait))
            return;

        if (trait.stats != null)
            stats.Subtract(trait.stats);
    }

    private void ResolveOpposites()
    {
        // The loop iterates over a copy because ResolveOpposites removes items from the set, and
        // skips a trait already removed. When two traits list each other, which one stays depends
        // on set order.
        foreach (var trait in traits.ToList())
        {
            if (traits.Contains(trait))
                ResolveOpposites(trait);
        }
    }

    /// <summary>
    /// Removes the first trait in the set with each listed opposite id.
    /// </summary>
    private void ResolveOpposites(AgentTraitArtifact addedTrait)
    {
        if (addedTrait.oppositeTraitIds == null || addedTrait.oppositeTraitIds.Count == 0)
            return;

        foreach (var oppId in addedTrait.oppositeTraitIds)
        {
            var opposite = traits.FirstOrDefault(t => t.id == oppId);
            if (opposite != null)
                traits.Remove(opposite);
        }
    }

    public AgentTraitArtifact GetTrait(string traitId)
    {
        return traits.FirstOrDefault(t => t.id == traitId);
    }

    public bool HasTrait(string traitId)
    {
        return GetTrait(traitId) != null;
    }

    public bool HasIllness(string illnessId)
    {
        return illnesses.Any(i => i.id == illnessId);
    }

    public List<IllnessArtifact> GetIllnesses()
    {
        return illnesses;
    }

    /// <summary>
    /// Needs a species. Duplicate illness ids and species outside both lists are ignored. Carrier
    /// species hold the illness without its begin effect, and infected species get functionbegin.
    /// </summary>
    public void Infect(string illnessId)
    {
        if (HasIllness(illnessId))
            return;

        IllnessArtifact illness = ArtifactManager.Instance.Get<IllnessArtifact>(illnessId);
        if (illness == null) return;

        if (!illness.carrierspecies.Contains(species.Artifact.id) && !illness.infectedspecies.Contains(species.Artifact.id))
            return;

        illnesses.Add(illness);

        if (illness.infectedspecies.Contains(species.Artifact.id))
            illness.functionbegin?.Invoke(this);
    }

    /// <summary>
    /// functionend runs for carriers too, before the illness leaves the list.
    /// </summary>
    public void Cure(string illnessId)
    {
        IllnessArtifact existing = illnesses.Find(i => i.id == illnessId);

        if (existing == null)
            return;

        existing.functionend?.Invoke(this);
        illnesses.Remove(existing);
    }

    public void UpdateIllnessLogic(float deltaTime)
    {
        if (IsDead || illnesses.Count == 0)
            return;

        // The timer resets to 0 and drops any overshoot: with 0.3-second think steps it fires at
        // 1.2 seconds, so once every fourth decision.
        _illnessTickTimer += deltaTime;

        if (_illnessTickTimer >= ILLNESS_TICK_INTERVAL)
        {
            _illnessTickTimer = 0f;

            foreach (var illness in illnesses)
            {
                // Only infected species feel functionnorm, but carriers still spread the illness
                // below.
                if (illness.infectedspecies.Contains(species.Artifact.id))
                    illness.functionnorm?.Invoke(this);
            }

            HandleTransmission();
        }
    }

    /// <summary>
    /// For each contagious illness, each living, uninfected agent within 6.5 units catches it with
    /// probability transmission; 0.25 gives 25%. Infect can still refuse because of the other
    /// agent's species.
    /// </summary>
    private void HandleTransmission()
    {
        const float range = 6.5f;

        foreach (var illness in illnesses)
        {
            if (!illness.contagious) continue;

            var others = InfiniteBox.Instance.Agents.GetAgentsInRange(position, range);

            foreach (var other in others)
            {
                if (other == this || other.IsDead) continue;
                if (other.HasIllness(illness.id)) continue;
                if (UnityEngine.Random.value >= illness.transmission) continue;

                other.Infect(illness.id);
            }
        }
    }
}
