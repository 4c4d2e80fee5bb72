/*
 * Drives the debug toolbar, its agent overlay and the Consul console through Host script lines,
 * and checks both what Screen shows and the process-wide settings that commands change. World
 * builds the shared start for the first test: two humans clicked onto the map with the human spawn
 * power. That test walks the tabs, behaviour toggles and console in one order, then sends commands
 * that put time scale, vsync, emotions and background running back before quitting. The other two
 * tests call Consul directly for parsing, convars and suggestions, and use the arrow keys for
 * command history.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class DebugTests
{
    /// <summary>
    /// Escaping makes brackets such as "[Warning]" match literally; the result is the number of
    /// non-overlapping occurrences in the screen text.
    /// </summary>
    static int Count(string screen, string line) => Regex.Matches(screen, Regex.Escape(line)).Count;

    static Host World()
    {
        var host = new Host("World");
        // Two clicks 80 units apart give the two agents that the toolbar later reports as Total
        // Agents 2.
        host.Run("frames 2", "button spawningButton", "button humanspawn", "clickworld 60 100", "clickworld 140 100", "frames 2");
        return host;
    }

    [Fact]
    public void F12OpensTheToolbarWhoseTabsShowTheWorldClearItToggleBehavioursAndRunConsoleCommands()
    {
        using var host = World();
        // Time scale and vsync are read before any command changes them, so the final loop can
        // send them back with set_speed and vsync.
        float speed = Calenda.TimeScale;
        int vsync = QualitySettings.vSyncCount;
        var agents = InfiniteBox.Instance.Agents.GetAllAgents();
        var a = InfiniteBox.Instance.Nations.FoundNation(agents[0], "Aland");
        InfiniteBox.Instance.Nations.FoundNation(agents[1], "Beland");
        host.Run("button mainButton", "button time5", "frames 30", "key F12", "gui STATS", "frames 1");
        Assert.DoesNotContain("<AgentDebugOverlay>", host.Screen);
        // The nation entry's label is built from the nation name, the separator spaces and dots,
        // and the leader's name, and must match exactly for the gui line to find it.
        host.Run("gui Agent Debug Overlay", "gui DEBUG", "gui NATIONS", "gui ▶  Aland   ·   " + a.leader.agentName, "frames 1");
        string s = host.Screen;
        Assert.Contains("<DebugMenu> Total Agents\n<DebugMenu> 2\n", s);
        Assert.Contains("<DebugMenu> Nations\n<DebugMenu> 2\n", s);
        // Each nation was founded by a single agent, so the selected nation's population reads 1.
        Assert.Contains("<DebugMenu> Population\n<DebugMenu> 1\n", s);
        Assert.Contains("<AgentDebugOverlay> AI: Wander", s);
        Assert.Contains("<AgentDebugOverlay> HP: 50/50", s);
        Assert.Contains("<AgentDebugOverlay> Hunger: ", s);

        // The first press turns CoreBehavior off, so full stress does not switch the AI to Relax;
        // the second press at the next gui CoreBehavior turns it back on and the change shows.
        host.Run("gui CoreBehavior");
        agents.ForEach(x => x.needs.stress = 100);
        host.Run("frames 2");
        Assert.DoesNotContain("AI: Relax", host.Screen);
        host.Run("gui CoreBehavior", "frames 2");
        Assert.Contains("<AgentDebugOverlay> AI: Relax", host.Screen);
        host.Run("gui Agent Debug Overlay", "frames 1");
        Assert.DoesNotContain("<AgentDebugOverlay>", host.Screen);
        // The status line reads "trees 0," only after CLEAR TREES, so its absence beforehand shows
        // the button did the clearing.
        Assert.DoesNotContain("trees 0,", host.Screen);
        host.Run("gui CLEAR TREES");
        Assert.Contains("trees 0,", host.Screen);

        // Typing the prefix "de" lists matching commands, declare_war among them.
        host.Run("gui CONSOLE", "type de", "frames 1");
        Assert.Contains("<DebugMenu> declare_war", host.Screen);
        // "declare_war Aland Nowhere" names a missing nation and logs the error; "declare_war
        // Aland" has one argument and logs the usage line; only the last, with names in other
        // cases, starts a war, so exactly one war is active.
        foreach (var line in new[] { "set_speed 5", "emotions 0", "allow_background 1", "vsync 2", "gc", "declare_war Aland Nowhere", "declare_war Aland", "declare_war aland BELAND" })
            host.Run("type " + line, "gui SEND");
        s = host.Screen;
        Assert.Equal(5f, Calenda.TimeScale);
        Assert.False(Consul.GetConvarBool("emotions"));
        Assert.True(Application.runInBackground);
        Assert.Equal(2, QualitySettings.vSyncCount);
        Assert.Contains("[Log] Garbage Collection triggered.", s);
        Assert.Contains("[Error] One or both nations not found.", s);
        Assert.Contains("[Log] Usage: declare_war [attacker_name] [defender_name]", s);
        Assert.Single(InfiniteBox.Instance.Nations.activeWars);

        host.Run("type kill_agents", "gui SEND", "frames 1");
        Assert.Contains("agents 0,", host.Screen);
        // The human spawn power is still selected, so a world click after kill_agents brings the
        // count from 0 to 1.
        host.Run("clickworld 100 100", "frames 2");
        Assert.Contains("agents 1,", host.Screen);
        host.Run("gui CLEAR ACTORS", "frames 1");
        Assert.Contains("agents 0,", host.Screen);
        // Puts the settings back to the values read at the start, then quit sets
        // Engine.QuitRequested.
        foreach (var line in new[] { "emotions 1", "allow_background 0", $"vsync {vsync}", $"set_speed {speed}", "quit" })
            host.Run("type " + line, "gui SEND");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void ConsulSplitsOnSpacesMatchesNamesInAnyCaseAndReadsConvarsAsOneOrTrue()
    {
        using var host = new Host("World");
        host.Run("frames 1");
        // Leading, trailing and repeated spaces are dropped and the name matches in any case,
        // while the value keeps the case it was typed in.
        Consul.Execute("  EMOTIONS   TRUE ");
        Assert.Equal("TRUE", Consul.GetConvar("Emotions"));
        Assert.True(Consul.GetConvarBool("emotions"));
        // Only "1" or "true" read as true, so "yes" reads false.
        Consul.Execute("emotions yes");
        Assert.False(Consul.GetConvarBool("emotions"));
        // A convar name with no value leaves the stored value as it was.
        Consul.Execute("emotions");
        Assert.Equal("yes", Consul.GetConvar("emotions"));
        Consul.Execute("emotions 1");
        // An unknown convar reads as null, and as false when read as a bool.
        Assert.Null(Consul.GetConvar("no_such_var"));
        Assert.False(Consul.GetConvarBool("no_such_var"));

        float speed = Calenda.TimeScale;
        // A speed that is not a number leaves the time scale unchanged.
        Consul.Execute("set_speed fast");
        Assert.Equal(speed, Calenda.TimeScale);
        // Suggestions match the start of a command name in any case; "AL" matches only
        // allow_background, and blank input matches nothing.
        Assert.Equal(new[] { "allow_background" }, Consul.GetSuggestions("AL"));
        Assert.Empty(Consul.GetSuggestions(" "));
    }

    [Fact]
    public void HistoryWalksUpToTheOldestAndDownToAnEmptyInputAndAnErrorOpensTheConsole()
    {
        using var host = new Host("World");
        host.Run("frames 1");
        // A logged error shows in the console on the next frame.
        Debug.LogError("something broke");
        host.Run("frames 1");
        Assert.Contains("<DebugMenu> [Error] something broke", host.Screen);

        // History now holds "gc" then "Nope"; the unknown command is reported in lower case.
        host.Run("type gc", "gui SEND", "type Nope", "gui SEND");
        // Up recalls "Nope" and Down goes past the newest entry to an empty input, so SEND runs
        // nothing and both counts stay at 1.
        host.Run("key UpArrow", "key DownArrow", "gui SEND", "frames 1");
        Assert.Equal(1, Count(host.Screen, "Garbage Collection triggered."));
        Assert.Equal(1, Count(host.Screen, "[Warning] Unknown command: nope"));
        // Three Ups from two entries stop at the oldest, "gc", instead of wrapping, giving the
        // second collection.
        host.Run("key UpArrow", "key UpArrow", "key UpArrow", "gui SEND", "frames 1");
        Assert.Equal(2, Count(host.Screen, "Garbage Collection triggered."));
        // The resent "gc" was appended as the newest entry, so Up, Up reaches "Nope" and Down
        // returns to "gc", giving the third.
        host.Run("key UpArrow", "key UpArrow", "key DownArrow", "gui SEND", "frames 1");
        Assert.Equal(3, Count(host.Screen, "Garbage Collection triggered."));
    }
}
