/*
 * Keeps the simulation's agents in one list and runs them each frame. Tick refreshes the far-mode
 * flag and the padded camera bounds, rebuilds the executor's spatial grid, ticks one bucket of
 * agents, then applies queued adds and removes, and last creates or destroys AgentView objects.
 * Spawn and RemoveAgent only queue changes, so the list is not altered while it is being walked,
 * and the flush applies them in one place. Saving writes each agent with context ids; loading
 * spawns agents, flushes them, then links provinces in a second pass. A day-change event advances
 * every listed agent once per day.
 */
using System.Collections.Generic;
using UnityEngine;

public class AgentManager : InfiniteManager
{
    [Header("Camera")]
    public bool viewCulling = false;
    /// <summary>
    /// World units added on each side of the camera rectangle, so a view exists a little before its
    /// agent reaches the screen edge.
    /// </summary>
    public float viewPadding = 2f;

    [Header("Simulation")]
    [Tooltip("How many simulation buckets to rotate through. 1 = tick every agent every frame.")]
    private int tickBatches = 2;

    // --- Single authoritative list ---
    private readonly List<Agent>                    _agents         = new(4096);
    /// <summary>
    /// Agents from Spawn wait here until the next flush, so _agents does not change during a tick.
    /// </summary>
    private readonly List<Agent>                    _agentsToAdd    = new(256);
    /// <summary>
    /// Agents queued by RemoveAgent; _removeLookup holds the same agents so each is queued once.
    /// </summary>
    private readonly List<Agent>                    _agentsToRemove = new(256);
    private readonly HashSet<Agent>                 _removeLookup   = new();
    /// <summary>
    /// Maps each agent to its on-screen view; an agent has no entry while it is culled or in far
    /// mode.
    /// </summary>
    private readonly Dictionary<Agent, AgentView>   _views          = new(2048);

    // --- Tick amortisation ---
    private int agentCount;
    /// <summary>
    /// Index of the bucket to tick next, kept between 0 and tickBatches - 1.
    /// </summary>
    private int tickIndex;

    // --- Cached camera and viewport bounds ---
    private Camera              mainCam;
    private Playa               cachedPlaya;
    /// <summary>
    /// Padded world-space rectangle of the camera, rewritten each Tick by UpdateViewportBounds and
    /// read by IsVisibleFast.
    /// </summary>
    private float               minX, maxX, minY, maxY;
    /// <summary>
    /// Set each Tick from the render mode; while true, every agent but the selected one loses its
    /// view.
    /// </summary>
    private bool                farMode = false;

    // --- Cached tilemap references ---
    private UnityEngine.Tilemaps.Tilemap    cachedTilemap;
    private Transform                       cachedTilemapTransform;

    /// <summary>
    /// Camera.main may be null, and then the bounds are never updated and CenterAgent does nothing.
    /// MapBox.instance and its tilemap must already exist here, since the transform is read at
    /// once. The day subscription made here is removed in Cleanup.
    /// </summary>
    public override void Init()
    {
        mainCam = Camera.main;
        if (mainCam != null)
            cachedPlaya = mainCam.GetComponent<Playa>();

        cachedTilemap = MapGen.MapBox.instance.tilemap;
        cachedTilemapTransform = cachedTilemap.transform;
        Calenda.OnDayChanged += AdvanceAllAgentsOneDay;
    }

    public override void Tick(float dt)
    {
        farMode = RenderModeSystem.Instance.CurrentMode == GameRenderMode.FarMode;

        // The bounds must be current before UpdateViews culls against them later in this frame.
        UpdateViewportBounds();

        // Rebuild the spatial grid once per frame, before the agents tick.
        AIActionExecutor.BuildSpatialGrid(_agents);

        // Flushing after the tick means agents killed or spawned during it change the list only
        // here; views come last, so removed agents' views are already gone and new agents get a
        // view in the same frame.
        TickAllAgents(dt);
        ApplyAgentAddsAndRemoves();
        UpdateViews();
    }

    /// <summary>
    /// Only the views are destroyed here; the agent lists keep their contents.
    /// </summary>
    public override void Cleanup()
    {
        Calenda.OnDayChanged -= AdvanceAllAgentsOneDay;
        foreach (var kvp in _views)
        {
            if (kvp.Value != null)
                UnityEngine.Object.Destroy(kvp.Value.gameObject);
        }
        _views.Clear();
    }

    // -------------------------------------------------------------------------
    // Save / Load
    // -------------------------------------------------------------------------

    public override void PreSave(SaveContext context)
    {
        // Assign stable ref ids to every agent before SaveData() runs.
        for (int i = 0; i < _agents.Count; i++)
            context.GetOrAssignId(_agents[i]);
    }

    public override string SaveData(SaveContext context)
    {
        AgentManagerSaveData dataContainer = new AgentManagerSaveData();
        dataContainer.agents = new List<AgentSaveData>();
        // Each record carries the agent's ref id so other saved objects that point at it can be
        // linked on load; the province is stored as a ref id too and turned back into an object in
        // LoadResolve.
        for (int i = 0; i < _agents.Count; i++)
        {
            Agent a = _agents[i];
            AgentSaveData agentData = new AgentSaveData
            {
                refId          = context.GetOrAssignId(a),
                artifactId     = a.Artifact.id,
                blackboard     = a.blackboard,
                position       = a.position,
                health         = a.currentHealth,
                isBaby         = a.IsBaby,
                isEgg          = a.IsEgg,
                provinceRefId  = context.GetOrAssignId(a.province),
            };
            dataContainer.agents.Add(agentData);
        }
        return JsonUtility.ToJson(dataContainer);
    }

    /// <summary>
    /// Destroys every view and empties every list so LoadInstantiate starts from nothing; tickIndex
    /// at 0 restarts the bucket cycle. The day-change subscription stays in place.
    /// </summary>
    public override void ClearForLoad()
    {
        foreach (var kvp in _views)
        {
            if (kvp.Value != null)
                UnityEngine.Object.Destroy(kvp.Value.gameObject);
        }
        _views.Clear();
        _agents.Clear();
        _agentsToAdd.Clear();
        _agentsToRemove.Clear();
        _removeLookup.Clear();
        agentCount = 0;
        tickIndex  = 0;
    }

    /// <summary>
    /// Saved agent records kept between LoadInstantiate and LoadResolve, then set back to null.
    /// </summary>
    private List<AgentSaveData> _loadedDataCache;

    public override void LoadInstantiate(SaveContext context, string jsonData)
    {
        AgentManagerSaveData dataContainer = JsonUtility.FromJson<AgentManagerSaveData>(jsonData);
        _loadedDataCache = dataContainer.agents;
        // A save with no agent list stops here, and LoadResolve then returns at once as well.
        if (_loadedDataCache == null) return;

        foreach (var agentData in _loadedDataCache)
        {
            // Agents are spawned without a parent, and the saved blackboard keeps no references, so
            // loaded babies have no "parent". An unknown artifact id is skipped.
            Agent newAgent = Spawn(agentData.artifactId, agentData.position,
                                   agentData.isBaby, null, agentData.isEgg);
            if (newAgent != null)
            {
                newAgent.currentHealth = agentData.health;
                // A save written without a blackboard leaves the new one.
                if (agentData.blackboard != null)
                    newAgent.blackboard = agentData.blackboard;
                // Registering under the saved ref id lets other loaded objects find this agent by
                // the id they saved.
                context.RegisterLoadedObject(agentData.refId, newAgent);
            }
        }
        // Flush immediately so the agents are in _agents before LoadResolve runs.
        ApplyAgentAddsAndRemoves();
    }

    /// <summary>
    /// Second load pass: each record is matched to its spawned agent by ref id, given its province,
    /// and its blackboard's buildings resolved. A record whose artifact was skipped at spawn finds
    /// no agent and is passed over; a province id the context cannot find leaves the province the
    /// new agent already had.
    /// </summary>
    public override void LoadResolve(SaveContext context)
    {
        if (_loadedDataCache == null) return;
        foreach (var agentData in _loadedDataCache)
        {
            Agent agent = context.GetObject<Agent>(agentData.refId);
            if (agent != null)
            {
                Province prov = context.GetObject<Province>(agentData.provinceRefId);
                if (prov != null)
                    agent.province = prov;
                agent.blackboard.ResolveBuildings();
            }
        }
        // Clearing the cache makes a repeated call do nothing.
        _loadedDataCache = null;
    }

    // -------------------------------------------------------------------------
    // Camera / culling
    // -------------------------------------------------------------------------

    private void UpdateViewportBounds()
    {
        // Without a camera the previous bounds are kept.
        if (mainCam == null) return;
        // Viewport points (0,0) and (1,1) are the bottom-left and top-right corners; with bl.x =
        // -10 and viewPadding = 2, minX becomes -12.
        Vector3 bl = mainCam.ViewportToWorldPoint(new Vector3(0f, 0f, 0f));
        Vector3 tr = mainCam.ViewportToWorldPoint(new Vector3(1f, 1f, 0f));
        minX = bl.x - viewPadding;
        maxX = tr.x + viewPadding;
        minY = bl.y - viewPadding;
        maxY = tr.y + viewPadding;
    }

    /// <summary>
    /// Inclusive on all four edges, and reads only the cached bounds, so each check is four
    /// comparisons.
    /// </summary>
    private bool IsVisibleFast(Vector3 pos)
        => pos.x >= minX && pos.x <= maxX && pos.y >= minY && pos.y <= maxY;

    // -------------------------------------------------------------------------
    // Agent simulation tick (amortised)
    // -------------------------------------------------------------------------

    private void TickAllAgents(float dt)
    {
        // The list is split into tickBatches buckets of bucketSize, rounded up, and tickIndex
        // picks one. With 5 agents and 2 batches, bucketSize = (5 + 1) / 2 = 3, so one frame ticks
        // indices 0 to 2 and the next ticks 3 and 4.
        int count = _agents.Count;
        if (count == 0)
        {
            tickIndex = 0;
            return;
        }

        // Keeps the index within 0 to tickBatches - 1 before it is used to compute start.
        if (tickIndex >= tickBatches)
            tickIndex = 0;

        int bucketSize = (count + tickBatches - 1) / tickBatches;
        int start      = tickIndex * bucketSize;
        int end        = Mathf.Min(start + bucketSize, count);

        // Compensate for not ticking the whole list every frame.
        float scaledDt = dt * tickBatches;

        // For small lists start can pass the end: with one agent and two batches, bucketSize is 1
        // and bucket 1 starts at index 1, so end equals start and that frame ticks nothing.
        for (int i = start; i < end; i++)
        {
            Agent agent = _agents[i];
            agent.Tick(scaledDt);

            // RemoveAgent only queues the agent, so the list is not changed while this loop
            // indexes it; the dead agent stays in _agents until the flush.
            if (agent.IsDead)
                RemoveAgent(agent);
        }

        tickIndex++;
        if (tickIndex >= tickBatches)
            tickIndex = 0;
    }

    // -------------------------------------------------------------------------
    // Add / remove flush
    // -------------------------------------------------------------------------

    private void ApplyAgentAddsAndRemoves()
    {
        // Removes run first, then the queue and lookup are cleared together, so an agent can be
        // queued again after this flush.
        int removeCount = _agentsToRemove.Count;
        if (removeCount > 0)
        {
            for (int i = 0; i < removeCount; i++)
            {
                Agent   agent = _agentsToRemove[i];
                // List.Remove searches linearly, so each removal costs time in proportion to the
                // number of agents.
                _agents.Remove(agent);

                if (_views.TryGetValue(agent, out AgentView view))
                    DestroyView(agent, view);
            }

            _agentsToRemove.Clear();
            _removeLookup.Clear();
        }

        if (_agentsToAdd.Count > 0)
        {
            // Adds are applied after removes; an agent removed before its flush has already left
            // _agentsToAdd in RemoveAgent.
            _agents.AddRange(_agentsToAdd);
            _agentsToAdd.Clear();
        }

        agentCount = _agents.Count;
    }

    // -------------------------------------------------------------------------
    // Daily advance (subscribes to Calenda.OnDayChanged)
    // -------------------------------------------------------------------------

    private void AdvanceAllAgentsOneDay()
    {
        // Every agent in the list gets AdvanceOneDay, dead ones included until flushed; queued
        // adds are not reached until they are flushed.
        for (int i = 0; i < _agents.Count; i++)
            _agents[i].AdvanceOneDay();
    }

    // -------------------------------------------------------------------------
    // View management
    // -------------------------------------------------------------------------

    private void UpdateViews()
    {
        // The selected agent always keeps or gets a view; any other agent loses it in far mode or,
        // with viewCulling on, outside the padded bounds. A view is created the first frame its
        // agent qualifies.
        int count = _agents.Count;
        for (int i = 0; i < count; i++)
        {
            Agent agent        = _agents[i];
            bool  isSelected   = AgentQuickMenu.SelectedAgent == agent;
            bool  withinView   = isSelected || !viewCulling || IsVisibleFast(agent.position);

            if (farMode || !withinView)
            {
                // Destroy view but keep the simulation agent alive outside the viewport
                if (!isSelected)
                {
                    if (_views.TryGetValue(agent, out AgentView culled))
                        DestroyView(agent, culled);
                    continue;
                }
            }

            if (!_views.TryGetValue(agent, out AgentView view))
                view = CreateView(agent);

            if (view != null)
                view.UpdateView();
        }
    }

    private AgentView CreateView(Agent agent)
    {
        if (agent == null) return null;
        // The GameObject is named after the agent and created with no parent.
        GameObject go   = new GameObject(agent.agentName);
        AgentView  view = go.AddComponent<AgentView>();
        view.Init(agent);
        // The indexer overwrites any existing entry for the agent where Add would throw.
        _views[agent]   = view;
        return view;
    }

    private void DestroyView(Agent agent, AgentView view)
    {
        // The entry is removed even when the view object is already gone; Unity's Destroy takes
        // effect at the end of the frame.
        _views.Remove(agent);
        if (view != null)
            UnityEngine.Object.Destroy(view.gameObject);
    }

    // -------------------------------------------------------------------------
    // Public API
    // -------------------------------------------------------------------------

    public Agent Spawn(string id, Vector3 pos, bool isBaby = false, Agent parent = null,
                       bool isEgg = false)
    {
        // An unknown id returns null and queues nothing, so callers must check the result.
        AgentArtifact artifact = ArtifactManager.Instance.Get<AgentArtifact>(id);
        if (artifact == null)
        {
            return null;
        }

        SizeArtifact sizeArtifact = ArtifactManager.Instance.Get<SizeArtifact>(artifact.sizeid);
        // Random.value lies in [0, 1], so each of the two gender values is picked about half the
        // time.
        Gender gender = (Gender)(Random.value > 0.5f ? 0 : 1);
        Agent agent   = new Agent(artifact, pos, gender, isBaby, isEgg)
        {
            size = sizeArtifact
        };
        // Babies get their flag and parent in the blackboard; parent may be null.
        if (isBaby)
        {
            agent.blackboard.Set("isBaby", true);
            agent.blackboard.Set("parent", parent);
        }

        // The agent is only queued; it enters _agents, the spatial grid and the view pass at the
        // next flush.
        _agentsToAdd.Add(agent);
        return agent;
    }

    public void RemoveAgent(Agent agent)
    {
        // A null agent is ignored, and repeated calls queue the same agent once.
        if (agent == null)
            return;
        // An agent not yet flushed in is dropped from the adds instead.
        if (_agentsToAdd.Remove(agent))
            return;

        // HashSet.Add returns false for duplicates
        if (_removeLookup.Add(agent))
            _agentsToRemove.Add(agent);
    }

    /// <summary>
    /// Returns the live list itself, so callers see each flush and any change they make alters the
    /// manager's list.
    /// </summary>
    public List<Agent> GetAllAgents() => _agents;

    /// <summary>
    /// Scans every agent, dead ones included, and builds a new list on each call.
    /// </summary>
    public List<Agent> GetAgentsByTile(Vector3Int cell)
    {
        List<Agent> result = new List<Agent>();
        for (int i = 0; i < _agents.Count; i++)
        {
            Agent a = _agents[i];
            Vector3 pos = a.position;
            // Using the tilemap's z means the agent's own z does not change the cell it maps to,
            // including that cell's z component.
            pos.z = cachedTilemapTransform.position.z;
            if (cachedTilemap.WorldToCell(pos) == cell)
                result.Add(a);
        }
        return result;
    }

    public List<Agent> GetAgentsInRange(Vector3 position, float range)
    {
        List<Agent> result = new List<Agent>();
        // Squared distances avoid a square root; the bound is inclusive, so an agent exactly range
        // away is returned.
        float rangeSq = range * range;
        for (int i = 0; i < _agents.Count; i++)
        {
            Agent a = _agents[i];
            // Dead agents can remain in the list until the next flush, so they are skipped here.
            if (a.IsDead) continue;
            if ((a.position - position).sqrMagnitude <= rangeSq)
            {
                result.Add(a);
            }
        }
        return result;
    }

    public void CenterAgent(Agent agent)
    {
        if (agent == null || mainCam == null || cachedPlaya == null)
            return;

        Vector3 pos = agent.position;
        // The camera keeps its own z so only x and y move.
        pos.z = mainCam.transform.position.z;
        cachedPlaya.SetTargetPosition(pos);

        // The zoom target is 10 above the minimum orthographic size, capped at the maximum; with
        // min 5 and max 12 it becomes 12.
        float targetZoom = Mathf.Clamp(cachedPlaya.minOrthographicSize + 10f,
                                       cachedPlaya.minOrthographicSize,
                                       cachedPlaya.maxOrthographicSize);
        cachedPlaya.SetZoomTarget(targetZoom);
    }
}
