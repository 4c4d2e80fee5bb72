/*
 * Adds an in-game debug overlay built on Unity's immediate-mode GUI. F12 slides a toolbar down
 * from above the screen, and its five tab buttons show or hide draggable windows for stats, AI
 * behavior switches, nation details, a placeholder and a log console. Log messages from any thread
 * are queued by a threaded callback and drained in Update on the main thread. When an error
 * arrives, the menu and console are forced open, with repeats of the same message held back by a
 * cooldown. OnGUI draws the toolbar and one GUILayout.Window per visible panel, and DrawPanel
 * routes each window ID to its drawing method. Other code reads the static flags and
 * IsBehaviorAllowed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Immutable;
using UnityEngine.Rendering;
using System.Reflection;
using UnityEngine.Profiling;

public class DebugMenu : MonoBehaviour
{
    // ── Slide state ──
    private float _slideY      = -90f;
    /// <summary>
    /// Target of the slide animation: 0 when open and -90 when closed. Update moves _slideY toward
    /// it, so a full slide of 90 px at 800 px/s takes about 0.11 s.
    /// </summary>
    private float _slideTarget = -90f;

    /// <summary>
    /// Flipped by F12 in Update, and also set to true by HandleLogMainThread when an error
    /// auto-opens the console.
    /// </summary>
    private bool  _isOpen;
    private const float TOOLBAR_H   = 72f;
    /// <summary>
    /// Pixels per second, applied with unscaled delta time so the slide still runs when the time
    /// scale is zero.
    /// </summary>
    private const float SLIDE_SPEED = 800f;

    // ── Panel indices ──
    private enum PanelID { Stats, Debug, Nations, Cheats, Console }

    // ── Panel data ──
    private class Panel
    {
        /// <summary>
        /// Toggled by the tab buttons and the close button, and forced true for the console by the
        /// error auto-open.
        /// </summary>
        public bool visible;
        /// <summary>
        /// Written back each OnGUI from GUILayout.Window's return value, so a dragged window keeps
        /// its new position on later frames.
        /// </summary>
        public Rect rect;
        public bool dragging;
        /// <summary>
        /// Per-panel scroll offset. The console sets its y to float.MaxValue to jump past the end
        /// of the list, which the scroll view shows as the bottom.
        /// </summary>
        public Vector2 scroll = Vector2.zero;
    }

    /// <summary>
    /// Indexed the same way as PanelID and PanelTitles, so entry i is the starting window rect for
    /// panel i. Rect is a struct, so each panel gets its own copy in Awake.
    /// </summary>
    private static readonly Rect[] DefaultRects = {
        new Rect(40f,  110f, 460f, 560f),
        new Rect(120f, 140f, 460f, 440f),
        new Rect(200f, 120f, 520f, 620f),
        new Rect(280f, 150f, 400f, 300f),
        new Rect(100f, 180f, 600f, 480f),
    };

    /// <summary>
    /// These public static flags are bound by ref to the toggles in the Stats panel, so a click
    /// changes them immediately for any code that reads them.
    /// </summary>
    public static bool ShowAgentOverlay = false;
    /// <summary>
    /// Shown in the Stats panel under the label "Tile Check".
    /// </summary>
    public static bool TimeActive = true;
    public static bool FarRenderEnabled = true;

    /// <summary>
    /// Time.time value after which the same error message may reopen the console again.
    /// </summary>
    private float _errorOpenCooldown = 0f;
    /// <summary>
    /// Measured in seconds of Time.time, which is scaled game time.
    /// </summary>
    private const float MIN_ERROR_INTERVAL = 5f;

    private Panel[] _panels;
    /// <summary>
    /// Message text of the last error that opened the console, compared by string equality to
    /// detect repeats.
    /// </summary>
    private string _lastErrorMessage = "";
    /// <summary>
    /// Filled by HandleLogThreaded, which can run on any thread, and emptied in Update on the main
    /// thread. A concurrent queue lets both sides use it without locks.
    /// </summary>
    private ConcurrentQueue<(string msg, string stack, LogType type)> _logQueue = new ConcurrentQueue<(string, string, LogType)>();
    /// <summary>
    /// Refreshed from Consul.GetSuggestions only when the console input text changes.
    /// </summary>
    private List<string> _suggestions = new List<string>();
    /// <summary>
    /// Row index of the highlighted suggestion, or -1 when no row is highlighted. It is reset to -1
    /// whenever the suggestions are refreshed.
    /// </summary>
    private int _suggestionIndex = -1;

    // ── Toolbar icons — use simple text labels ──
    private static readonly string[] PanelTitles = { "STATS", "DEBUG", "NATIONS", "CHEATS", "CONSOLE" };
    /// <summary>
    /// Subtitles drawn under each tab title, in the same order as PanelTitles and PanelID.
    /// </summary>
    private static readonly string[] PanelSubtitles = { "performance / world", "behaviors / tools", "empires & economy", "god mode", "fuck you" };

    // ── Colours ──
    private static readonly Color Accent    = Color.yellow;
    private static readonly Color Acid      = Color.yellow;
    private static readonly Color Dim       = Color.blue;
    /// <summary>
    /// EnsureStyles bakes these colours into tiny solid textures. Alpha below 1 lets whatever is
    /// behind show through.
    /// </summary>
    private static readonly Color PanelBg   = new Color(0.04f, 0.05f, 0.07f, 0.97f);
    private static readonly Color TabBarBg  = new Color(0.03f, 0.04f, 0.06f, 0.99f);
    private static readonly Color BtnNorm   = new Color(0.09f, 0.12f, 0.16f, 1f);
    private static readonly Color BtnHover  = new Color(0.00f, 0.95f, 1f, 0.18f);
    private static readonly Color TabNorm   = new Color(0.06f, 0.08f, 0.11f, 1f);
    private static readonly Color TabAct    = new Color(0f, 0.8f, 0.9f, 0.22f);

    // ── Styles ──
    private GUIStyle _panelStyle, _headerStyle, _labelStyle, _dimLabelStyle;
    private GUIStyle _buttonStyle, _tabBtnStyle, _tabBtnActiveStyle, _toggleStyle, _inputStyle;
    private GUIStyle _descStyle, _badgeStyle, _foldoutStyle, _selectableTextStyle, _separatorStyle;
    private Texture2D _panelBg, _tabBarBg, _btnNorm, _btnHover, _tabNorm, _tabActive, _toggleBg;
    private GUIStyle _panelTitleStyle, _tabTitleStyle, _tabSubStyle;
    private GUIStyle _closeStyle;
    /// <summary>
    /// Set on the first OnGUI call after the styles are built, because GUI.skin can only be read
    /// inside OnGUI.
    /// </summary>
    private bool _stylesReady;

    // ── Stats cache ──
    private float _avgFps, _accumTime;
    /// <summary>
    /// Frames counted since the last FPS sample. With _accumTime they give a rolling average that
    /// is recomputed every 0.5 s or more; for example, 30 frames in 0.51 s gives about 58.8 FPS.
    /// </summary>
    private int   _frameCount;

    // ── All behavior instances for re-enabling toggles ──
    private static HashSet<Type> _disabledBehaviors = new HashSet<Type>();
    /// <summary>
    /// Filled once in Awake by reflection and then only iterated by the Debug panel.
    /// </summary>
    private List<Type> _allBehaviorTypes = new List<Type>();

    // ── Console ──
    [NonSerialized] private List<LogEntry> _logs = new List<LogEntry>();
    [Serializable]
    private class LogEntry
    {
        public string  message, stackTrace;
        public LogType type;
        /// <summary>
        /// Taken when Update drains the entry from the queue, not when the message was originally
        /// logged.
        /// </summary>
        public float   time;
        /// <summary>
        /// Starts true for errors and exceptions, so their stack trace is visible without a click.
        /// </summary>
        public bool    expanded;
    }
    private string _consoleInput   = "";
    /// <summary>
    /// When on, each new log pushes the console scroll position to the bottom.
    /// </summary>
    private bool   _autoScroll     = true;
    private bool   _showInfo       = true;
    private bool   _showWarnings   = true;
    private bool   _showErrors     = true;
    private string _consoleSearch  = "";

    // ── Command History ──
    private List<string> _commandHistory = new List<string>();
    /// <summary>
    /// Distance back from the newest history entry: 0 is the newest and -1 means the user is not
    /// browsing history.
    /// </summary>
    private int _commandHistoryIndex = -1;

    /// <summary>
    /// Keyed by nation id. An entry is added as collapsed the first time a nation is drawn.
    /// </summary>
    private Dictionary<int, bool> _nationFoldouts = new Dictionary<int, bool>();

    // ────────────────────────────────────────────────────

    void Awake()
    {
        // Keeps the menu object across scene loads, so logs, panel layout and toggle state survive
        // scene changes.
        DontDestroyOnLoad(gameObject);
        _panels = new Panel[5];
        // Builds the five panels from DefaultRects. All are hidden at start.
        for (int i = 0; i < 5; i++)
            _panels[i] = new Panel { rect = DefaultRects[i] };

        // Scans every loaded assembly for concrete types assignable to AIBehavior.
        // IsAssignableFrom also matches AIBehavior itself if it is not abstract.
        _allBehaviorTypes = AppDomain.CurrentDomain.GetAssemblies()
            .SelectMany(s => s.GetTypes())
            .Where(p => typeof(AIBehavior).IsAssignableFrom(p) && !p.IsAbstract)
            .ToList();
    }
    
    void Update()
    {
        // Toggle with F12
        if (Input.GetKeyDown(KeyCode.F12))
        {
            // F12 flips the open state, and the slide target follows it, so pressing it mid-slide
            // simply reverses the direction.
            _isOpen        = !_isOpen;
            _slideTarget   = _isOpen ? 0f : -90f;
        }

        // Process queued logs
        while (_logQueue.TryDequeue(out var logData))
        {
            HandleLogMainThread(logData.msg, logData.stack, logData.type);
        }

        // Slide animation
        _slideY = Mathf.MoveTowards(_slideY, _slideTarget, SLIDE_SPEED * Time.unscaledDeltaTime);

        // Stats accumulation
        _accumTime  += Time.unscaledDeltaTime;
        _frameCount++;
        // After at least half a second, the average becomes frames divided by elapsed time, and
        // both counters restart.
        if (_accumTime >= 0.5f)
        {
            _avgFps     = _frameCount / _accumTime;
            _accumTime  = 0f;
            _frameCount = 0;
        }
    }

    /// <summary>
    /// Subscribing in OnEnable and unsubscribing in OnDisable means a disabled or destroyed menu
    /// stops receiving logs and is not kept alive by the event.
    /// </summary>
    void OnEnable()  { Application.logMessageReceivedThreaded += HandleLogThreaded; }
    void OnDisable() { Application.logMessageReceivedThreaded -= HandleLogThreaded; }

    /// <summary>
    /// May run off the main thread, so it only enqueues. All other handling waits for Update.
    /// </summary>
    void HandleLogThreaded(string msg, string stack, LogType type) { _logQueue.Enqueue((msg, stack, type)); }

    /// <summary>
    /// Turns one drained log into a LogEntry, applies auto-scroll, and for errors may open the menu
    /// and console.
    /// </summary>
    void HandleLogMainThread(string msg, string stack, LogType type)
    {
        // Only Error and Exception count as errors here. Assert and Warning entries never trigger
        // the auto-open.
        bool isErr = type == LogType.Error || type == LogType.Exception;
        var e = new LogEntry { message = msg, stackTrace = stack, type = type, time = Time.time, expanded = isErr };
        _logs.Add(e);
        if (_autoScroll && _panels != null) _panels[(int)PanelID.Console].scroll.y = float.MaxValue;

        // Open console (en menu indien nodig) op error, maar spam-limit het
        if (isErr)
        {
            // A different message opens the console at once. The same message reopens it only
            // after the cooldown. For example, an error repeated every frame from t=10 opens at
            // 10, then again on the first frame after t=15.
            bool isNewError = (msg != _lastErrorMessage);
            bool cooldownOver = Time.time > _errorOpenCooldown;
            
            if (isNewError || cooldownOver)
            {
                _lastErrorMessage = msg;
                // The cooldown restarts on every opening, whether a new message or the cooldown
                // ending caused it.
                _errorOpenCooldown = Time.time + MIN_ERROR_INTERVAL;
                
                if (!_isOpen) { _isOpen = true; _slideTarget = 0f; }
                // Forces the console window visible even if the user had closed it.
                _panels[(int)PanelID.Console].visible = true;
            }
        }
    }

    // ────────────────────────────────────────────────────
    void OnGUI()
    {
        // Skips all drawing once the menu is closed and the bar has slid almost fully off screen.
        // The toolbar is 72 px tall, so at -88 it is already out of view.
        if (!_isOpen && _slideY <= -88f) return;
        // Must run inside OnGUI because it reads GUI.skin.
        EnsureStyles();
        float w = Screen.width;

        // ── Toolbar strip ──
        Rect barRect = new Rect(0, _slideY, w, TOOLBAR_H);
        GUI.color = Color.white;
        GUI.DrawTexture(barRect, _tabBarBg);

        // Scan lines on toolbar
        GUI.color = new Color(1f,1f,1f,0.025f);
        // Draws faint 1 px lines every 4 px down the bar, at 2.5% white.
        for (float y = _slideY; y < _slideY + TOOLBAR_H; y += 4)
            GUI.DrawTexture(new Rect(0, y, w, 1), Texture2D.whiteTexture);
        GUI.color = Color.white;

        // Bottom border line
        GUI.color = Accent * new Color(1,1,1,0.7f);
        GUI.DrawTexture(new Rect(0, _slideY + TOOLBAR_H - 2, w, 2), Texture2D.whiteTexture);
        GUI.color = Color.white;

        // ── Tab buttons ──
        float BW = 150f, GAP = 6f;
        // Width of all tabs with gaps between them but not after the last. For example, 5 × 156 −
        // 6 = 774, and on a 1920 px screen startX = (1920 − 774) / 2 = 573, which centres the row.
        float totalW = PanelTitles.Length * (BW + GAP) - GAP;
        float startX = (w - totalW) * 0.5f;
        for (int i = 0; i < PanelTitles.Length; i++)
        {
            Rect btnR = new Rect(startX + i * (BW + GAP), _slideY + 8f, BW, 56f);
            // A tab counts as active while its panel's window is visible.
            bool  active = _panels[i].visible;

            // Glow behind active button
            if (active)
            {
                GUI.color = Accent * new Color(1,1,1,0.12f);
                GUI.DrawTexture(new Rect(btnR.x-3, btnR.y-3, btnR.width+6, btnR.height+8), Texture2D.whiteTexture);
                GUI.color = Color.white;
            }

            // The button is drawn with empty text, and the title and subtitle labels are drawn
            // over it afterwards. A click toggles the panel.
            GUIStyle bs = active ? _tabBtnActiveStyle : _tabBtnStyle;
            if (GUI.Button(btnR, "", bs))
                _panels[i].visible = !_panels[i].visible;

            // Title label
            GUI.color = active ? Accent : new Color(0.7f, 0.75f, 0.8f);
            GUI.Label(new Rect(btnR.x, btnR.y + 4, btnR.width, 26), PanelTitles[i], _tabTitleStyle);

            // Subtitle label
            GUI.color = active ? new Color(0.5f,1f,1f,0.7f) : new Color(0.4f,0.45f,0.5f);
            GUI.Label(new Rect(btnR.x, btnR.y + 30, btnR.width, 18), PanelSubtitles[i], _tabSubStyle);
            GUI.color = Color.white;

            // Active underline
            if (active)
            {
                GUI.color = Accent;
                GUI.DrawTexture(new Rect(btnR.x+8, btnR.y+btnR.height-3, btnR.width-16, 2), Texture2D.whiteTexture);
                GUI.color = Color.white;
            }
        }

        // Version / branding on far right
        GUI.color = Acid;
        // Right-aligned text badge fixed 95 px from the right edge of the bar.
        GUI.Label(new Rect(w - 95, _slideY + 10, 90, 20), "Balls", _badgeStyle);
        GUI.color = Color.white;

        // ── Floating windows ──
        for (int i = 0; i < 5; i++)
        {
            if (!_panels[i].visible) continue;
            // Window IDs are 200 + panel index, which DrawPanel reverses. The returned rect
            // carries any drag, so assigning it back keeps the window where it was dropped.
            _panels[i].rect = GUILayout.Window(200 + i, _panels[i].rect, DrawPanel, "", _panelStyle);
        }
    }

    // ────────────────────────────────────────────────────
    void DrawPanel(int windowID)
    {
        // Recovers the panel index from the window ID that OnGUI assigned as 200 + i.
        int  idx  = windowID - 200;
        // Window contents use local coordinates, so the header is laid out from (0, 0) using only
        // the panel's size.
        Rect r    = new Rect(0, 0, _panels[idx].rect.width, _panels[idx].rect.height);

        float headerH = 38f;

        // Clean title bar
        GUI.color = Accent * new Color(1,1,1,0.85f);
        GUI.DrawTexture(new Rect(0, 0, r.width, 2), Texture2D.whiteTexture);
        GUI.color = Color.white;

        GUI.color = new Color(0.02f,0.06f,0.09f,1f);
        GUI.DrawTexture(new Rect(0, 0, r.width, headerH), Texture2D.whiteTexture);
        GUI.color = Color.white;

        GUI.color = Accent;
        GUI.Label(new Rect(14, 7, r.width-60, headerH-4), PanelTitles[idx], _panelTitleStyle);
        GUI.color = Color.white;

        // Close button
        GUI.color = new Color(1f, 0.3f, 0.3f, 0.85f);
        if (GUI.Button(new Rect(r.width - 34, 6, 26, 26), "×", _closeStyle))
            _panels[idx].visible = false;
        GUI.color = Color.white;

        // Header divider
        GUI.color = new Color(0f,0.95f,1f,0.15f);
        GUI.DrawTexture(new Rect(0, headerH, r.width, 1), Texture2D.whiteTexture);
        GUI.color = Color.white;

        // The header is drawn with absolute GUI calls that take no layout space. This spacer
        // pushes the layout content below the header.
        GUILayout.Space(headerH + 4);

        // Only Cheats takes no index, because it has no scroll state.
        switch ((PanelID)idx)
        {
            case PanelID.Stats:   DrawStats(idx);   break;
            case PanelID.Debug:   DrawDebug(idx);   break;
            case PanelID.Nations: DrawNations(idx);  break;
            case PanelID.Cheats:  DrawCheats();      break;
            case PanelID.Console: DrawConsole(idx);  break;
        }

        // Called after the content and close button so those controls take their clicks first. The
        // 10000 width covers any window width, while the height limits dragging to the header
        // strip.
        GUI.DragWindow(new Rect(0, 0, 10000, headerH));
    }

    // ────────────────────────────────────────────────────
    // STATS
    // ────────────────────────────────────────────────────
    void DrawStats(int idx)
    {
        _panels[idx].scroll = GUILayout.BeginScrollView(_panels[idx].scroll);

        SectionHeader("PERFORMANCE");
        // Above 50 FPS uses Acid, above 25 uses yellow, and anything lower is red.
        StatRow("Avg FPS",        $"{_avgFps:0}",  _avgFps > 50 ? Acid : (_avgFps > 25 ? Color.yellow : Color.red));
        // Shows the current frame's delta, not an average, so it jumps from frame to frame while
        // the FPS figure does not.
        StatRow("Frame Time ms",  $"{Time.unscaledDeltaTime*1000f:0.00}");

        SectionHeader("MEMORY");
        // Integer division by 1 MiB truncates, so 1.9 MiB shows as 1 MB. Passing false reads the
        // GC heap size without forcing a collection.
        long monoMB    = System.GC.GetTotalMemory(false) / (1024*1024);
        long allocMB   = Profiler.GetTotalAllocatedMemoryLong() / (1024*1024);
        long reservMB  = Profiler.GetTotalReservedMemoryLong() / (1024*1024);
        StatRow("Mono Heap",         monoMB  + " MB");
        StatRow("Unity Allocated",   allocMB + " MB");
        StatRow("Unity Reserved",    reservMB + " MB");

        SectionHeader("WORLD");
        // The null-conditional chain makes every agent count 0 when there is no agent manager.
        var agents      = InfiniteBox.Instance.Agents?.GetAllAgents();
        int total       = agents?.Count ?? 0;
        // Each Count walks the whole agent list, so this section makes three passes per frame
        // while the Stats window is open.
        int alive       = agents?.Count(a => !a.IsDead)             ?? 0;
        int sleeping    = agents?.Count(a =>  a.sleeping)            ?? 0;
        int babies      = agents?.Count(a =>  a.IsBaby)              ?? 0;
        StatRow("Total Agents",   $"{total}");
        StatRow("Alive",          $"{alive}",           Acid);
        StatRow("Sleeping",       $"{sleeping}",        Dim);
        StatRow("Babies",         $"{babies}");
        StatRow("Trees",          $"{InfiniteBox.Instance.Trees?._trees.Count ?? 0}");
        StatRow("Nations",        $"{InfiniteBox.Instance.Nations?.nations.Count ?? 0}");
        // Total provinces summed over all nations, or 0 without a nation manager.
        StatRow("Provinces",      $"{InfiniteBox.Instance.Nations?.nations.Sum(n => n.provinces.Count) ?? 0}");

        SectionHeader("RENDER");
        StatRow("Resolution",  $"{Screen.width} × {Screen.height}");
        StatRow("Fullscreen",  Screen.fullScreen.ToString());
        // The current quality level is an index into the names array.
        StatRow("Quality",     QualitySettings.names[QualitySettings.GetQualityLevel()]);

        SectionHeader("TOGGLES");
        // Passing the static flags by ref means a click writes straight into them on the same
        // frame.
        FancyToggle("Agent Debug Overlay", "Shows per-agent need/AI overlays. Heavy on many agents.", ref ShowAgentOverlay);
        FancyToggle("Tile Check",          "Whether agents validate tile destinations.",                 ref TimeActive);
        FancyToggle("Far Render System",   "Low-LOD map at distance. ⚠ Disable may crash.",            ref FarRenderEnabled);

        GUILayout.EndScrollView();
    }

    // ────────────────────────────────────────────────────
    // DEBUG
    // ────────────────────────────────────────────────────
    void DrawDebug(int idx)
    {
        GUILayout.BeginHorizontal();
        // Each action copies the collection with ToList before removing, so removals do not change
        // the collection being enumerated.
        DangerButton("CLEAR ACTORS", () =>
        {
            var mgr = InfiniteBox.Instance.Agents;
            if (mgr == null) return;
            mgr.GetAllAgents().ToList().ForEach(a => InfiniteBox.Instance.Agents.RemoveAgent(a));
        });
        DangerButton("CLEAR TREES", () =>
        {
            var mgr = InfiniteBox.Instance.Trees;
            if (mgr == null) return;
            mgr._trees.Values.ToList().ForEach(t => InfiniteBox.Instance.Trees.RemoveTree(t));
        });
        GUILayout.EndHorizontal();

        GUILayout.Space(10);
        SectionHeader("AI BEHAVIORS");
        // Only the behavior list scrolls. The two clear buttons stay fixed above it.
        _panels[idx].scroll = GUILayout.BeginScrollView(_panels[idx].scroll);
        foreach (Type type in _allBehaviorTypes)
        {
            // A ticked box means the type is not in the disabled set. Unticking adds the type and
            // re-ticking removes it, and the set changes only when the box actually changes.
            bool isAllowed = !_disabledBehaviors.Contains(type);
            bool newState  = FancyToggleReturn(type.Name, isAllowed);
            if (newState != isAllowed)
            {
                if (newState) _disabledBehaviors.Remove(type);
                else          _disabledBehaviors.Add(type);
            }
        }
        GUILayout.EndScrollView();
    }

    // ────────────────────────────────────────────────────
    // NATIONS
    // ────────────────────────────────────────────────────
    void DrawNations(int idx)
    {
        _panels[idx].scroll = GUILayout.BeginScrollView(_panels[idx].scroll);

        // The early return must still close the scroll view it opened, because an unbalanced
        // Begin/End breaks the GUI layout.
        if (InfiniteBox.Instance.Nations == null || InfiniteBox.Instance.Nations.nations.Count == 0)
        {
            GUILayout.Label("No nations formed yet.", _dimLabelStyle);
            GUILayout.EndScrollView();
            return;
        }

        foreach (var nation in InfiniteBox.Instance.Nations.nations)
        {
            if (!_nationFoldouts.ContainsKey(nation.id)) _nationFoldouts[nation.id] = false;
            bool expanded = _nationFoldouts[nation.id];

            // Shows a dash when the nation has no leader.
            string leaderName = nation.leader != null ? nation.leader.agentName : "—";
            GUI.color = expanded ? Accent : new Color(0.7f, 0.75f, 0.8f);
            // Clicking the header button flips this nation's foldout. The new state takes effect
            // from the next GUI pass.
            if (GUILayout.Button("  " + (expanded ? "▼" : "▶") + "  " + nation.name + "   ·   " + leaderName,
                    _foldoutStyle))
                _nationFoldouts[nation.id] = !expanded;
            GUI.color = Color.white;

            if (!expanded) continue;

            GUILayout.BeginVertical("box");

            // Population is the sum of every province's population count.
            int popTotal = nation.provinces.Sum(p => p.population.Count);
            int provCount = nation.provinces.Count;
            StatRow("Population", $"{popTotal}", Acid);
            StatRow("Provinces",  $"{provCount}");

            SectionHeader("BUILDINGS");
            // Buildings are grouped by display name, so different artifacts that share a name are
            // merged into one row.
            var buildingCounts = new Dictionary<string, int>();
            foreach (var prov in nation.provinces)
            {
                if (prov.cityPlanner?.buildings == null) continue;
                foreach (var b in prov.cityPlanner.buildings)
                {
                    if (b?.Artifact == null) continue;
                    string bName = b.Artifact.displayName;
                    // Starts a name at 1 and adds 1 for each further building with that name. For
                    // example, three mills across two provinces show as Mill 3.
                    buildingCounts[bName] = buildingCounts.TryGetValue(bName, out int c) ? c + 1 : 1;
                }
            }
            // Rows are sorted by count, highest first.
            if (buildingCounts.Count > 0)
                foreach (var kv in buildingCounts.OrderByDescending(x => x.Value))
                    StatRow(kv.Key, $"{kv.Value}");
            else
                GUILayout.Label("  none", _dimLabelStyle);

            SectionHeader("INVENTORY");
            var itemCounts = new Dictionary<string, int>();
            foreach (var prov in nation.provinces)
            {
                if (prov.inventory == null) continue;
                foreach (var kv in prov.inventory.Items)
                {
                    string iName = kv.Key.displayName;
                    // Adds the stored quantities rather than counting entries. For example, 3 wood
                    // in one province and 5 in another show as 8.
                    itemCounts[iName] = itemCounts.TryGetValue(iName, out int c) ? c + kv.Value : kv.Value;
                }
            }
            if (itemCounts.Count > 0)
                foreach (var kv in itemCounts.OrderByDescending(x => x.Value))
                    StatRow(kv.Key, $"{kv.Value}");
            else
                GUILayout.Label("  empty", _dimLabelStyle);

            SectionHeader("PRODUCTION ORDERS");
            int    allOrderCount = 0;
            var    orderSummary  = new Dictionary<string, int>();

            foreach (var prov in nation.provinces)
            {
                if (prov.itemPlanner?.Orders == null) continue;
                // Counts every order, including ones with no item that the summary below skips, so
                // Total Orders can exceed the sum of the summary rows.
                allOrderCount += prov.itemPlanner.Orders.Count;

                foreach (var order in prov.itemPlanner.Orders)
                {
                    if (order.item == null) continue;
                    // Uses "?" when the order has no building or the building has no artifact.
                    string bName   = order.building?.Artifact != null ? order.building.Artifact.displayName : "?";
                    string label   = $"{order.item.displayName} @ {bName}";

                    orderSummary[label] = orderSummary.TryGetValue(label, out int c) ? c + 1 : 1;
                }

                // Drawn inside the province loop, so a nation with several provinces shows these
                // rows once per province, before the nation-wide totals.
                StatRow("Avail. Artifacts", string.Join(", ", prov.cityPlanner.availableBuildings.Select(a => a.id)));
                StatRow("Const. Queue", $"{prov.cityPlanner.Orders.Count}");
                foreach (var o in prov.cityPlanner.Orders)
                    StatRow("  ↳", o.building.id);
            }

            StatRow("Total Orders", $"{allOrderCount}", allOrderCount > 0 ? Acid : Dim);

            if (orderSummary.Count > 0)
                foreach (var kv in orderSummary.OrderByDescending(x => x.Value))
                    StatRow(kv.Key, $"{kv.Value}");
            else
                GUILayout.Label("  no active orders", _dimLabelStyle);

            GUILayout.EndVertical();
            GUILayout.Space(4);
        }

        GUILayout.EndScrollView();
    }

    // ────────────────────────────────────────────────────
    // CHEATS
    // ────────────────────────────────────────────────────
    void DrawCheats()
    {
        // Flexible space on both sides centres the label vertically in the window.
        GUILayout.FlexibleSpace();
        GUI.color = new Color(0.4f,0.5f,0.6f,0.6f);
        GUILayout.Label("COMING SOON :3", _panelTitleStyle);
        GUI.color = Color.white;
        GUILayout.FlexibleSpace();
    }

    // ────────────────────────────────────────────────────
    // CONSOLE
    // ────────────────────────────────────────────────────
    void DrawConsole(int idx)
    {
        GUILayout.BeginHorizontal();
        // Empties the stored entries only. Logs still waiting in the queue appear on the next
        // Update.
        if (GUILayout.Button("CLEAR", _buttonStyle, GUILayout.Width(65))) _logs.Clear();
        _autoScroll  = GUILayout.Toggle(_autoScroll,   " Auto-Scroll", _toggleStyle, GUILayout.Width(90));
        GUILayout.Space(10);
        _showInfo    = GUILayout.Toggle(_showInfo,     " Info",    _toggleStyle, GUILayout.Width(50));
        _showWarnings= GUILayout.Toggle(_showWarnings, " Warn",    _toggleStyle, GUILayout.Width(60));
        _showErrors  = GUILayout.Toggle(_showErrors,   " Err",     _toggleStyle, GUILayout.Width(50));
        GUILayout.FlexibleSpace();
        GUI.color = Dim;
        GUILayout.Label("Find:", _dimLabelStyle);
        GUI.color = Color.white;
        _consoleSearch = GUILayout.TextField(_consoleSearch, _inputStyle, GUILayout.Width(120));
        GUILayout.EndHorizontal();
        GUILayout.Space(6);

        _panels[idx].scroll = GUILayout.BeginScrollView(_panels[idx].scroll, "box", GUILayout.ExpandHeight(true));
        
        for (int i = 0; i < _logs.Count; i++)
        {
            var log = _logs[i];

            // Entries whose type value is not a defined LogType are never drawn.
            if (!Enum.IsDefined(typeof(LogType), log.type)) continue;
            // Assert entries match none of these three filters, so only the search box can hide
            // them.
            if (log.type == LogType.Log        && !_showInfo)     continue;
            if (log.type == LogType.Warning    && !_showWarnings) continue;
            if ((log.type == LogType.Error || log.type == LogType.Exception) && !_showErrors) continue;
            // Case-insensitive substring match on the message only, not the stack trace. An empty
            // search shows everything.
            if (!string.IsNullOrEmpty(_consoleSearch) && log.message.IndexOf(_consoleSearch, StringComparison.OrdinalIgnoreCase) < 0) continue;

            switch (log.type)
            {
                case LogType.Exception:
                case LogType.Error:
                    GUI.color = new Color(1.0f, 0.35f, 0.35f);
                    break;
                case LogType.Warning:
                    GUI.color = new Color(1.0f, 0.85f, 0.2f);
                    break;
                default:
                    GUI.color = new Color(0.75f, 0.85f, 0.9f);
                    break;
            }
            GUILayout.BeginHorizontal();
            // LogEntry is a class, so flipping expanded on the list item persists between frames.
            if (GUILayout.Button(log.expanded ? "▼" : "▶", _labelStyle, GUILayout.Width(20))) log.expanded = !log.expanded;
            if (log.expanded)
            {
                // A TextArea is used so the text can be selected and copied. Anything typed into
                // it is discarded because the return value is ignored.
                string fullText = $"[{log.type}] {log.message}\n{log.stackTrace}";
                GUILayout.TextArea(fullText, _selectableTextStyle);
            }
            else
            {
                // The collapsed view joins lines with spaces and keeps 100 characters. A
                // 150-character message shows its first 100 characters plus "...".
                string preview = log.message.Replace("\n", " ");
                if (preview.Length > 100) preview = preview.Substring(0, 100) + "...";
                GUILayout.Label($"[{log.type}] {preview}", _labelStyle);
            }
            GUILayout.EndHorizontal();
        }
        GUI.color = Color.white;
        GUILayout.EndScrollView();

        GUILayout.Space(6);
        
        // Input Interception for History
        Event e = Event.current;
        // Handled before the text field is drawn so the arrow keys are consumed before the field
        // sees them. The focus name comes from SetNextControlName below.
        if (e.isKey && e.type == EventType.KeyDown && GUI.GetNameOfFocusedControl() == "ConsoleInput")
        {
            if (e.keyCode == KeyCode.UpArrow && _commandHistory.Count > 0)
            {
                // Up moves one step older, clamped to the oldest entry. With history [a, b, c], an
                // index of -1 becomes 0 and shows c, then 1 shows b, then 2 shows a and stays
                // there.
                _commandHistoryIndex = Mathf.Clamp(_commandHistoryIndex + 1, 0, _commandHistory.Count - 1);
                _consoleInput = _commandHistory[_commandHistory.Count - 1 - _commandHistoryIndex];
                // Marking the event used stops the text field from also treating the key as cursor
                // movement.
                e.Use();
            }
            else if (e.keyCode == KeyCode.DownArrow && _commandHistory.Count > 0)
            {
                // Down moves one step newer. Stepping past the newest entry leaves browsing and
                // clears the input.
                _commandHistoryIndex--;
                if (_commandHistoryIndex < 0)
                {
                    _commandHistoryIndex = -1;
                    _consoleInput = "";
                }
                else
                {
                    _consoleInput = _commandHistory[_commandHistory.Count - 1 - _commandHistoryIndex];
                }
                e.Use();
            }
        }

        GUILayout.BeginHorizontal();
        // Must come right before the TextField so the name attaches to that field.
        GUI.SetNextControlName("ConsoleInput");
        string oldInput = _consoleInput;
        _consoleInput = GUILayout.TextField(_consoleInput, _inputStyle);

        // Suggestions are only re-queried when the text changes, including changes made by history
        // browsing.
        if (_consoleInput != oldInput)
        {
            _suggestions = Consul.GetSuggestions(_consoleInput, 10);
            _suggestionIndex = -1;
        }

        if (_suggestions.Count > 0 && GUI.GetNameOfFocusedControl() == "ConsoleInput")
        {
            // The last layout rect is the input field. The box is drawn directly above it and
            // grows upward by 20 px per suggestion, so three suggestions take 60 px.
            Rect inputRect = GUILayoutUtility.GetLastRect();
            inputRect.y -= (_suggestions.Count * 20);
            inputRect.height = _suggestions.Count * 20;
            GUI.Box(inputRect, "");
            for (int i = 0; i < _suggestions.Count; i++)
            {
                if (i == _suggestionIndex) GUI.color = Color.cyan;
                GUI.Label(new Rect(inputRect.x, inputRect.y + (i * 20), 200, 20), _suggestions[i]);
                GUI.color = Color.white;
            }
        }

        if (GUILayout.Button("SEND", _buttonStyle, GUILayout.Width(100)))
        {
            // Empty input is not stored in history but is still passed to Execute. Sending also
            // leaves history browsing.
            if (!string.IsNullOrEmpty(_consoleInput)) _commandHistory.Add(_consoleInput);
            _commandHistoryIndex = -1;
            Consul.Execute(_consoleInput);
            _consoleInput = "";
        }
        GUILayout.EndHorizontal();
    }

    // ────────────────────────────────────────────────────
    // UI HELPERS
    // ────────────────────────────────────────────────────
    void SectionHeader(string text)
    {
        GUILayout.Space(8);
        // Best colour separator approach — filled rect not empty label
        GUI.color = new Color(0f, 0.95f, 1f, 0.25f);
        // A tinted box 1 px high acts as a full-width divider line above the header text.
        GUILayout.Box("", GUILayout.Height(1), GUILayout.ExpandWidth(true));
        GUI.color = Color.white;
        GUILayout.Label(text, _headerStyle);
    }

    /// <summary>
    /// Draws the label dim on the left and the value in a fixed 160 px column on the right. With no
    /// colour given, the value is white.
    /// </summary>
    void StatRow(string label, string value, Color? valColor = null)
    {
        GUILayout.BeginHorizontal();
        GUI.color = Dim;
        GUILayout.Label(label, _dimLabelStyle);
        GUILayout.FlexibleSpace();
        GUI.color = valColor ?? Color.white;
        GUILayout.Label(value, _labelStyle, GUILayout.Width(160));
        GUI.color = Color.white;
        GUILayout.EndHorizontal();
    }

    /// <summary>
    /// Writes the new toggle state back through ref, so the caller's field changes in place.
    /// </summary>
    void FancyToggle(string title, string desc, ref bool value)
    {
        GUILayout.BeginVertical("box");
        value = GUILayout.Toggle(value, "  " + title, _toggleStyle);
        GUI.color = Dim;
        GUILayout.Label("  " + desc, _descStyle);
        GUI.color = Color.white;
        GUILayout.EndVertical();
        GUILayout.Space(3);
    }

    /// <summary>
    /// Returns the new state instead of writing it back, and the caller compares it with the old
    /// value to see a change.
    /// </summary>
    bool FancyToggleReturn(string title, bool value)
    {
        // Condensed compact toggle
        GUILayout.BeginVertical("box");
        bool result = GUILayout.Toggle(value, "  " + title, _toggleStyle);
        GUILayout.EndVertical();
        GUILayout.Space(2);
        return result;
    }

    /// <summary>
    /// The action runs on the same frame as the click, with no confirmation.
    /// </summary>
    void DangerButton(string label, Action action)
    {
        GUI.color = new Color(1f, 0.3f, 0.3f, 0.85f);
        if (GUILayout.Button(label, _buttonStyle)) action();
        GUI.color = Color.white;
    }

    // ────────────────────────────────────────────────────
    // STYLES
    // ────────────────────────────────────────────────────
    void EnsureStyles()
    {
        if (_stylesReady) return;
        // The flag is set before building, so later frames skip this method entirely.
        _stylesReady = true;

        _panelBg   = MakeTex(4, 4, PanelBg);
        _tabBarBg  = MakeTex(4, 4, TabBarBg);
        _btnNorm   = MakeTex(2, 2, BtnNorm);
        _btnHover  = MakeTex(2, 2, BtnHover);
        _tabNorm   = MakeTex(2, 2, TabNorm);
        _tabActive = MakeTex(2, 2, TabAct);
        _toggleBg  = MakeTex(2, 2, new Color(0.08f, 0.11f, 0.14f));

        // Copies the skin's window style, then swaps in the dark background for both the normal
        // and focused states.
        _panelStyle = new GUIStyle(GUI.skin.window);
        _panelStyle.normal.background  = _panelBg;
        _panelStyle.onNormal.background= _panelBg;
        // The title text colour is clear because DrawPanel draws its own header.
        _panelStyle.normal.textColor   = Color.clear;
        _panelStyle.border             = new RectOffset(4,4,4,4);
        _panelStyle.padding            = new RectOffset(6,6,2,6);

        _panelTitleStyle = new GUIStyle(GUI.skin.label)
        {   fontSize = 14, fontStyle = FontStyle.Bold, alignment = TextAnchor.MiddleLeft };
        _panelTitleStyle.normal.textColor = Acid;

        _tabTitleStyle = new GUIStyle(GUI.skin.label)
        {   fontSize = 13, fontStyle = FontStyle.Bold, alignment = TextAnchor.MiddleCenter };

        _tabSubStyle = new GUIStyle(GUI.skin.label)
        {   fontSize = 10, fontStyle = FontStyle.Normal, alignment = TextAnchor.UpperCenter };

        _tabBtnStyle = new GUIStyle(GUI.skin.button);
        _tabBtnStyle.normal.background   = _tabNorm;
        _tabBtnStyle.hover.background    = _btnHover;
        _tabBtnStyle.active.background   = _tabActive;
        _tabBtnStyle.border              = new RectOffset(2,2,2,2);
        // The tab text is clear because OnGUI draws the title and subtitle labels on top.
        _tabBtnStyle.normal.textColor    = Color.clear;

        // Same as the tab style except that the normal state uses the active background, which
        // marks open panels.
        _tabBtnActiveStyle = new GUIStyle(_tabBtnStyle);
        _tabBtnActiveStyle.normal.background = _tabActive;

        _closeStyle = new GUIStyle(GUI.skin.button)
        {   fontSize=17, fontStyle=FontStyle.Bold, alignment = TextAnchor.MiddleCenter };
        _closeStyle.normal.textColor = new Color(1f,0.3f,0.3f);
        _closeStyle.hover.textColor  = Color.red;
        _closeStyle.normal.background= _tabNorm;
        _closeStyle.hover.background = _btnHover;

        _headerStyle = new GUIStyle(GUI.skin.label)
        {   fontSize=11, fontStyle=FontStyle.Bold };
        _headerStyle.normal.textColor = new Color(0.4f, 0.75f, 0.85f);

        _labelStyle = new GUIStyle(GUI.skin.label)
        {   fontSize=13, fontStyle=FontStyle.Normal };
        _labelStyle.normal.textColor = Color.white;

        _dimLabelStyle = new GUIStyle(GUI.skin.label) { fontSize=12 };
        _dimLabelStyle.normal.textColor = Dim;

        _descStyle = new GUIStyle(GUI.skin.label)
        {   fontSize=11, fontStyle=FontStyle.Italic, wordWrap=true };
        _descStyle.normal.textColor = Dim;

        _toggleStyle = new GUIStyle(GUI.skin.toggle) { fontSize=13 };
        _toggleStyle.normal.textColor = new Color(0.75f,0.8f,0.85f);
        _toggleStyle.onNormal.textColor = Accent;

        _buttonStyle = new GUIStyle(GUI.skin.button) { fontSize=13, fixedHeight=36 };
        _buttonStyle.normal.background = _btnNorm;
        _buttonStyle.hover.background  = _btnHover;
        _buttonStyle.normal.textColor  = Color.white;

        _inputStyle = new GUIStyle(GUI.skin.textField) { fontSize=13, fixedHeight=36 };
        _inputStyle.normal.textColor = Color.white;
        _inputStyle.normal.background= _toggleBg;

        _badgeStyle = new GUIStyle(GUI.skin.label)
        {   fontSize=11, fontStyle=FontStyle.Bold,
            alignment=TextAnchor.MiddleRight };

        _foldoutStyle = new GUIStyle(GUI.skin.button){fontSize=13,fixedHeight=38,alignment = TextAnchor.MiddleLeft};
        _foldoutStyle.normal.background=_tabNorm;
        _foldoutStyle.hover.background=_btnHover;

        _selectableTextStyle = new GUIStyle(GUI.skin.textArea)
        {
            wordWrap = true,
            fontSize = 12
        };
        // A null background makes the TextArea look like plain selectable text.
        _selectableTextStyle.normal.background = null;
        _selectableTextStyle.normal.textColor = new Color(0.8f, 0.85f, 0.9f);
    }

    /// <summary>
    /// Builds a w × h texture filled with one colour. Apply uploads the pixels so GUI drawing can
    /// use it.
    /// </summary>
    Texture2D MakeTex(int w, int h, Color col)
    {
        Color[] px = new Color[w*h];
        for (int i=0;i<px.Length;i++) px[i]=col;
        var t=new Texture2D(w,h); t.SetPixels(px); t.Apply(); return t;
    }

    // ────────────────────────────────────────────────────
    // EXPORT / UTILS
    // ────────────────────────────────────────────────────
    public static bool IsBehaviorAllowed(AIBehavior behavior) { return !_disabledBehaviors.Contains(behavior.GetType()); }
}
