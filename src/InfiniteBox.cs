/*
 * Creates and drives the game's domain managers from a single instance that survives scene loads.
 * Awake builds every manager and registers them in one list. It runs Init on all of them, then
 * PostInit on all of them, and then registers the console commands. Update calls Tick and
 * LateUpdate calls LateTick on each manager in list order, but only while Globals.IsActive is
 * true. OnDestroy calls Cleanup on each one.
 */
using System;
using System.Collections.Generic;
using MapGen;
using UnityEngine;

/// <summary>
/// InfiniteBox — singleton that owns the domain managers (agents, nations, buildings, species, trees,
/// resource drops, saves) and drives their lifecycle. Persists via DontDestroyOnLoad.
/// </summary>
public class InfiniteBox : MonoBehaviour
{
    // ─── Sub-systems ────────────────────────────────────────────────────
    public static InfiniteBox Instance { get; private set; }

    /// <summary>
    /// The order in this list decides the order of Init, PostInit, Tick, LateTick and Cleanup, and
    /// is the order GetAllManagers returns.
    /// </summary>
    private readonly List<InfiniteManager> _managers = new List<InfiniteManager>();

    public AgentManager    Agents    { get; private set; }
    public NationManager   Nations  { get; private set; }
    public BuildingManager Buildings{ get; private set; }
    public SpeciesManager  Species  { get; private set; }
    public TreeManager     Trees    { get; private set; }
    public SaveManager     Saves    { get; private set; }
    public ResourceDropManager ResourceDrops { get; private set; }

    /// <summary>The registered managers, in load order. Read-only.</summary>
    public IReadOnlyList<InfiniteManager> GetAllManagers() => _managers;

    // ─── Lifecycle ──────────────────────────────────────────────────────

    private void Awake()
    {
        // A duplicate returns before building any managers. Its list stays empty, so its OnDestroy
        // cleans nothing up.
        if (Instance != null && Instance != this) { Destroy(gameObject); return; }
        Instance = this;
        DontDestroyOnLoad(gameObject);

        Agents     = new AgentManager();
        Nations    = new NationManager();
        Buildings  = new BuildingManager();
        Species    = new SpeciesManager();
        Trees      = new TreeManager();
        ResourceDrops = new ResourceDropManager();
        Saves      = new SaveManager();

        // Species comes first and Saves last, so every other manager has been initialized and
        // ticked before SaveManager in each pass.
        _managers.Add(Species);
        _managers.Add(Agents);
        _managers.Add(Nations);
        _managers.Add(Buildings);
        _managers.Add(Trees);
        _managers.Add(ResourceDrops);
        _managers.Add(Saves);

        foreach (var m in _managers)
            m.Init();

        // A separate second pass, so PostInit in any manager runs only after every manager's Init
        // has finished.
        foreach (var m in _managers)
            m.PostInit();

        InitCommands();
    }

    private void Update()
    {
        // While the game is inactive, no manager is ticked, and dt from paused frames is not
        // carried over.
        if (!Globals.IsActive) return;
        float dt = Time.deltaTime;
        foreach (var m in _managers) m.Tick(dt);
    }

    private void LateUpdate()
    {
        if (!Globals.IsActive) return;
        float dt = Time.deltaTime;
        foreach (var m in _managers) m.LateTick(dt);
    }

    private void OnDestroy()
    {
        foreach (var m in _managers) m.Cleanup();
    }

    // ─── Consul Commands ──────────────────────────────────────────────────────

    private void InitCommands()
    {
        Consul.RegisterCommand("kill_agents", (args) => {
            // If there is no agent manager, nothing happens. Otherwise Die is called on each agent
            // in the list returned at that moment.
            Instance.Agents?.GetAllAgents().ForEach(a => a.Die());
        });

        Consul.RegisterCommand("set_speed", (args) => {
            // Non-numeric or missing input is ignored. SetTimeScale clamps the value to 0–1700, so
            // "5000" becomes 1700.
            if (args.Length > 0 && float.TryParse(args[0], out float n))
            {
                Calenda.SetTimeScale(n);
            }
        });

        Consul.RegisterConvar("emotions", "1");
        Consul.RegisterCommand("emotions", (args) => {
            if (args.Length > 0) {
                // Stores the first argument exactly as typed. A call without an argument leaves
                // the convar unchanged.
                Consul.SetConvar("emotions", args[0]);
                Debug.Log("Emotions set to: " + args[0]);
            }
        });

        Consul.RegisterConvar("allow_background", "0");
        Consul.RegisterCommand("allow_background", (args) => {
            if (args.Length > 0) {
                // Only "1" or "true" (in any case) enable it; any other value, such as "yes",
                // disables background running.
                bool allow = args[0] == "1" || args[0].ToLower() == "true";
                Application.runInBackground = allow;
                Consul.SetConvar("allow_background", allow ? "1" : "0");
                Debug.Log($"Run in background: {allow}");
            }
        });

        Consul.RegisterCommand("gc", (args) => {
            System.GC.Collect();
            Debug.Log("Garbage Collection triggered.");
        });

        Consul.RegisterCommand("vsync", (args) => {
            // Sets the number of vertical blanks to wait per frame; an argument that is not an
            // integer is ignored.
            if (args.Length > 0 && int.TryParse(args[0], out int n)) {
                QualitySettings.vSyncCount = n;
                Debug.Log($"VSync set to: {n}");
            }
        });

        Consul.RegisterCommand("quit", (args) => {
            Application.Quit();
        });

        Consul.RegisterCommand("declare_war", (args) => {
            if (args.Length < 2) {
                Debug.Log("Usage: declare_war [attacker_name] [defender_name]");
                return;
            }

            string attackerName = args[0];
            string defenderName = args[1];

            var nations = Instance.Nations.nations;
            // Names are matched without regard to case, and the first nation with a matching name
            // is used.
            var attacker = nations.Find(n => n.name.Equals(attackerName, StringComparison.OrdinalIgnoreCase));
            var defender = nations.Find(n => n.name.Equals(defenderName, StringComparison.OrdinalIgnoreCase));

            if (attacker == null || defender == null) {
                Debug.LogError("One or both nations not found.");
                return;
            }

            // Catches the same nation named twice, including two spellings that differ only in
            // case.
            if (attacker == defender) {
                Debug.LogWarning("A nation cannot declare war on itself.");
                return;
            }

            Instance.Nations.DeclareWar(attacker, defender);
        });
    }
}
