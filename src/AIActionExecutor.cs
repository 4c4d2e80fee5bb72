/*
 * Runs one frame of an agent's chosen intent and keeps a grid of agents for radius queries.
 * Execute picks an action by intent type. Every action that moves goes through MoveToward, which
 * steps on the x/y plane and undoes any step onto unwalkable ground. Actions share state through
 * the agent's blackboard: "intent", "wanderTarget", the timer keys and the activity text.
 * BuildSpatialGrid must run before GetAgentsInRadius, which returns one shared list that the next
 * query clears.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// PERFORMANCE:
/// - Reusable query buffer (NO GC ALLOC)
/// - Grid cell = 4x4 world units
/// - Neighbor scan minimal
/// </summary>
public static class AIActionExecutor
{
    /// <summary>
    /// Cells are 4 by 4 units on the x/y plane, and the inverse maps a position to its cell by
    /// multiplying: x = 9.5 gives floor(9.5 * 0.25) = 2.
    /// </summary>
    const float CellSize = 4f;
    const float InverseCellSize = 1f / CellSize;

    /// <summary>
    /// Maps each occupied cell to the agents placed in it by the last BuildSpatialGrid; empty cells
    /// have no entry.
    /// </summary>
    static readonly Dictionary<GridKey, List<Agent>> _spatialGrid =
        new Dictionary<GridKey, List<Agent>>(4096);

    /// <summary>
    /// Lists removed from the grid on a rebuild wait here, emptied, for reuse.
    /// </summary>
    static readonly Stack<List<Agent>> _listPool =
        new Stack<List<Agent>>(4096);

    // SINGLE REUSABLE BUFFER - NO PER-FRAME ALLOC
    static readonly List<Agent> _queryBuffer = new List<Agent>(128);

    readonly struct GridKey : System.IEquatable<GridKey>
    {
        public readonly int x, y;
        public GridKey(int x, int y) { this.x = x; this.y = y; }
        public bool Equals(GridKey other) => x == other.x && y == other.y;
        /// <summary>
        /// Shifting y by 16 bits before the xor gives (1,0) and (0,1) different hashes, 1 and
        /// 65536.
        /// </summary>
        public override int GetHashCode() => x ^ (y << 16);
    }

    // =====================
    // EXECUTION
    // =====================
    public static void Execute(Agent agent, AIIntent intent, float dt)
    {
        // A sleeping agent whose stored intent is Sleep keeps running that stored Sleep, whatever
        // intent is passed in.
        if (agent.sleeping && intent.type != AIIntentType.Sleep &&
            agent.blackboard.TryGet("intent", out AIIntent storedSleep) && storedSleep.type == AIIntentType.Sleep)
        {
            Sleep(agent, storedSleep, dt);
            return;
        }

        // An intent type with no case here does nothing this frame.
        switch (intent.type)
        {
            case AIIntentType.Wander:
                Wander(agent, dt);
                break;

            case AIIntentType.Attack:
                MoveAndAttack(agent, intent, dt);
                break;

            case AIIntentType.CutTree:
            case AIIntentType.Mate:
                MoveToward(agent, intent.target, dt);
                break;

            case AIIntentType.Talk:
                Talk(agent, intent, dt);
                break;

            case AIIntentType.Sleep:
                Sleep(agent, intent, dt);
                break;

            case AIIntentType.Eat:
                Eat(agent, intent, dt);
                break;

            case AIIntentType.Relax:
                Relax(agent, intent, dt);
                break;

            case AIIntentType.Play:
                Play(agent, intent, dt);
                break;
        }
    }

    static void MoveToward(Agent agent, Vector3 target, float dt)
    {
        float dx = agent.position.x - target.x;
        float dy = agent.position.y - target.y;
        float sqr = dx * dx + dy * dy;

        // 0.0625 is 0.25 squared, so within a quarter unit the agent snaps onto the target if that
        // spot is walkable, and drops its stored intent either way.
        if (sqr < 0.0625f)
        {
            if (MapGen.MapBox.instance.IsWalkable(target))
            {
                agent.position.x = target.x;
                agent.position.y = target.y;
                agent.position.z = target.z;
            }
            agent.blackboard.Remove("intent");
            return;
        }

        Vector3 oldPos = agent.position;
        AIUtils.MoveTowards2D(ref agent.position, target, agent.currentSpeed, dt);

        // PHYSICS OBEDIENCE: Reject steps into solid terrain (prevents pixel-sliding in flooded ocean)
        if (!MapGen.MapBox.instance.IsWalkable(agent.position))
        {
            agent.position = oldPos;
            agent.blackboard.Remove("wanderTarget"); // Force re-roll on next wander frame
        }
    }

    static void Wander(Agent agent, float dt)
    {
        // With no stored target the agent counts as arrived, so a new target near it is rolled.
        if (!agent.blackboard.TryGet("wanderTarget", out Vector3 target))
            target = agent.position;

        float dx = agent.position.x - target.x;
        float dy = agent.position.y - target.y;
        float sqr = dx * dx + dy * dy;

        if (sqr < 0.0625f)
        {
            Vector3 newTarget;
            int attempts = 0;
            var map = MapGen.MapBox.instance;

            // Each try offsets x and y by up to 3 units either way; after 10 tries the last
            // candidate is kept even if unwalkable, and MoveToward then rejects the steps into it.
            do
            {
                newTarget = agent.position;
                newTarget.x += (UnityEngine.Random.value - 0.5f) * 6f;
                newTarget.y += (UnityEngine.Random.value - 0.5f) * 6f;
                attempts++;
            } while (!map.IsWalkable(newTarget) && attempts < 10);

            target = newTarget;
            agent.blackboard.Set("wanderTarget", target);
            // Replaces any stored intent with a Wander toward the new target.
            agent.blackboard.Set("intent", new AIIntent
            {
                type = AIIntentType.Wander,
                target = target,
                priority = 1f
            });
        }

        MoveToward(agent, target, dt);
    }

    static void MoveAndAttack(Agent agent, AIIntent intent, float dt)
    {
        Agent target = intent.targetAgent;
        if (target == null || target.IsDead) return;

        // The range comes from the attacker's stats and is compared squared, so a range of 2
        // allows attacks up to 2 units away on x/y.
        float range = agent.stats.GetFloat("attack_range");
        float sqrRange = range * range;

        float dx = agent.position.x - target.position.x;
        float dy = agent.position.y - target.position.y;

        if (dx * dx + dy * dy > sqrRange)
        {
            MoveToward(agent, target.position, dt);
            return;
        }

        Attack(agent, target);
    }

    static void Attack(Agent attacker, Agent target)
    {
        if (target.IsDead) return;

        // The last hit time is looked up for this target, so each target is hit at most once per
        // 0.3 seconds of Time.time.
        float lastTime = attacker.GetLastAttackTime(target);

        if (Time.time - lastTime < 0.3f)
            return;

        // Damage is the integer attack_damage stat, and health that drops below zero is set to 0.
        target.currentHealth -= attacker.stats.GetInt("attack_damage");
        target.lastAttacker = attacker;
        attacker.SetLastAttackTime(target, Time.time);

        if (target.currentHealth <= 0)
            target.currentHealth = 0;
    }

    // =====================
    // NEW NEED ACTIONS
    // =====================
    static void Talk(Agent agent, AIIntent intent, float dt)
    {
        Agent target = intent.targetAgent;
        if (target == null || target.IsDead) return;

        float dx = agent.position.x - target.position.x;
        float dy = agent.position.y - target.position.y;
        float dist2D = dx * dx + dy * dy;

        // Talking starts within 1 unit; farther away the agent walks to the partner's current
        // position.
        if (dist2D > 1f)
        {
            MoveToward(agent, target.position, dt);
            AIActivity.Set(agent, "approaching to talk");
            return;
        }

        // talkTimer counts seconds spent talking and goes back to 0 once it reaches 20.
        if (!agent.blackboard.TryGet("talkTimer", out float timer))
            timer = 0f;
            
        timer += dt;

        AIActivity.Set(agent, "talking");
        
        // Faster stress and boredom reduction
        agent.needs.stress = Mathf.Max(0, agent.needs.stress - dt * 2.0f);
        agent.needs.boredom = Mathf.Max(0, agent.needs.boredom - dt * 1.5f);

        agent.blackboard.Set("talkTimer", timer);

        if (timer >= 20f)
        {
            agent.blackboard.Set("talkTimer", 0f);
        }
    }

    static void Sleep(Agent agent, AIIntent intent, float dt)
    {
        // A squared distance of 0.1 means the agent must be within about 0.32 units of the spot
        // before it sleeps.
        var targetDist = AIUtils.Distance2DSqr(agent.position, intent.target);
        if (targetDist > 0.1f)
        {
            MoveToward(agent, intent.target, dt);
            AIActivity.Set(agent, "heading to sleep location");
            return;
        }

        // StartSleep runs only on the first frame at the spot; later frames only recover needs.
        if (!agent.sleeping)
        {
            StartSleep(agent);
        }

        // Fast fatigue recovery
        agent.needs.fatigue = Mathf.Max(0, agent.needs.fatigue - dt * 0.3f);
        agent.needs.stress = Mathf.Max(0, agent.needs.stress - dt * 0.2f);
    }

    static void Eat(Agent agent, AIIntent intent, float dt)
    {
        Vector3 target = intent.target;
        float dx = agent.position.x - target.x;
        float dy = agent.position.y - target.y;
        float dist2D = dx * dx + dy * dy;

        // InverseCellSize is 0.25 here and is compared against a squared distance, so eating
        // starts within 0.5 units of the food spot.
        if (dist2D > InverseCellSize)
        {
            MoveToward(agent, target, dt);
            AIActivity.Set(agent, "moving to food");
            return;
        }

        // Fast hunger reduction
        agent.needs.hunger = Mathf.Max(0, agent.needs.hunger - dt * 5f);
        AIActivity.Set(agent, "eating");
    }

    static void Relax(Agent agent, AIIntent intent, float dt)
    {
        AIActivity.Set(agent, "relaxing");
        
        // Faster boredom & stress reduction
        agent.needs.stress = Mathf.Max(0, agent.needs.stress - dt * 2.5f);
        agent.needs.boredom = Mathf.Max(0, agent.needs.boredom - dt * 1.0f);

        // relaxTimer counts seconds and goes back to 0 once it reaches 15; Relax never moves the
        // agent.
        if (!agent.blackboard.TryGet("relaxTimer", out float timer)) timer = 0f;
        timer += dt;

        agent.blackboard.Set("relaxTimer", timer);
        if (timer >= 15f)
        {
            agent.blackboard.Set("relaxTimer", 0f);
        }
    }

    static void Play(Agent agent, AIIntent intent, float dt)
    {
        Vector3 target = intent.target;
        float dx = agent.position.x - target.x;
        float dy = agent.position.y - target.y;
        float dist2D = dx * dx + dy * dy;

        if (dist2D > 1f)
        {
            MoveToward(agent, target, dt);
            AIActivity.Set(agent, "moving to play area");
            return;
        }

        // Fast boredom reduction
        agent.needs.boredom = Mathf.Max(0, agent.needs.boredom - dt * 2.0f);
        // While playing, fatigue rises 0.5 per second, capped at 100.
        agent.needs.fatigue = Mathf.Min(100, agent.needs.fatigue + dt * 0.5f); // Exercise
        AIActivity.Set(agent, "playing/exercising");

        if (!agent.blackboard.TryGet("playTimer", out float timer)) timer = 0f;
        timer += dt;
        agent.blackboard.Set("playTimer", timer);
        if (timer >= 20f) agent.blackboard.Set("playTimer", 0f);
    }

    static void StartSleep(Agent agent)
    {
        agent.sleeping = true;
        // The int overload of Random.Range excludes its upper bound, so the count is 15 to 40.
        int days = Random.Range(15, 41);
        agent.blackboard.Set("sleepDaysRemaining", days);
        AIActivity.Set(agent, "falling asleep");
    }

    // =====================
    // SPATIAL GRID (ZERO GC AFTER FIRST FRAME)
    // =====================
    public static void BuildSpatialGrid(IReadOnlyList<Agent> agents)
    {
        // Clear existing without releasing memory
        foreach (var cell in _spatialGrid)
        {
            // Lists are emptied and pooled inside the loop, and the dictionary is cleared after
            // it, since clearing while enumerating would break the enumeration.
            cell.Value.Clear();
            _listPool.Push(cell.Value);
        }
        _spatialGrid.Clear();

        int count = agents.Count;
        for (int i = 0; i < count; i++)
        {
            var agent = agents[i];
            // Each agent's cell is fixed from its position at this call; dead agents are placed
            // too and are filtered out at query time.
            var key = ToCell(agent.position);

            if (!_spatialGrid.TryGetValue(key, out var list))
            {
                // Pooled lists are used first, so new lists are made only when there are more
                // occupied cells than lists in the pool.
                if (_listPool.Count > 0)
                    list = _listPool.Pop();
                else
                    list = new List<Agent>(16);

                _spatialGrid[key] = list;
            }
            list.Add(agent);
        }
    }

    // ZERO ALLOC: returns the shared query buffer
    public static List<Agent> GetAgentsInRadius(Vector3 pos, float radius)
    {
        _queryBuffer.Clear(); // REUSE BUFFER - NO NEW ALLOCATION

        // The square around the circle becomes a cell range: pos (5, 5) with radius 2 spans 3 to 7
        // on each axis, so cells 0 to 1, four in all.
        int minX = Mathf.FloorToInt((pos.x - radius) * InverseCellSize);
        int minY = Mathf.FloorToInt((pos.y - radius) * InverseCellSize);
        int maxX = Mathf.FloorToInt((pos.x + radius) * InverseCellSize);
        int maxY = Mathf.FloorToInt((pos.y + radius) * InverseCellSize);

        float sqrRadius = radius * radius;

        for (int x = minX; x <= maxX; x++)
        for (int y = minY; y <= maxY; y++)
        {
            var key = new GridKey(x, y);

            if (_spatialGrid.TryGetValue(key, out var list))
            {
                int count = list.Count;
                for (int i = 0; i < count; i++)
                {
                    var agent = list[i];
                    if (agent.IsDead) continue;

                    float dx = agent.position.x - pos.x;
                    float dy = agent.position.y - pos.y;
                    // The test uses current positions, but an agent is found only if the cell it
                    // was placed in at the rebuild is scanned.
                    if (dx * dx + dy * dy <= sqrRadius)
                        _queryBuffer.Add(agent);
                }
            }
        }

        // Callers must read or copy the result before querying again, since the next call clears
        // this same list.
        return _queryBuffer; // RETURN REUSED LIST - ZERO ALLOC
    }

    static GridKey ToCell(Vector3 pos)
    {
        // FloorToInt rounds down, so x = -0.2 falls in cell -1, not 0.
        int x = Mathf.FloorToInt(pos.x * InverseCellSize);
        int y = Mathf.FloorToInt(pos.y * InverseCellSize);
        return new GridKey(x, y);
    }
}
