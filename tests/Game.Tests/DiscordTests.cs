/*
 * Starts a separate DiscordClient process that listens for IPC in a fresh temporary folder set as
 * XDG_RUNTIME_DIR, so the game's rich presence connects to it and its stdout shows what was sent.
 * The test spawns two agents, waits for the presence line with planet, power and counts, then
 * quits and waits for the clear.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class DiscordTests
{
    [Fact]
    public void PresenceWithPlanetCountsAndPowerReachesTheClientAndIsClearedOnQuit()
    {
        // A random folder keeps the client's socket apart from other runs.
        string dir = Path.Combine(Path.GetTempPath(), "game-tests", "ipc" + Guid.NewGuid().ToString("N").Substring(0, 8));
        Directory.CreateDirectory(dir);
        string old = Environment.GetEnvironmentVariable("XDG_RUNTIME_DIR");
        Environment.SetEnvironmentVariable("XDG_RUNTIME_DIR", dir);
        var output = new System.Text.StringBuilder();
        using var client = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "DiscordClient.dll")) { RedirectStandardOutput = true, RedirectStandardError = true });
        client.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
        client.BeginOutputReadLine();
        // Reading the first stderr line blocks until the client is listening, so the game does not
        // look for it too early.
        client.StandardError.ReadLine(); // "listening on ..."
        try
        {
            using var host = new Host("World");
            host.Run("frames 5", "button spawningButton", "button humanspawn", "clickworld 100 100", "clickworld 101 100");
            // Presence updates arrive on another process, so this polls up to 30 times, advancing
            // 30 frames and sleeping 100 ms each round.
            for (int i = 0; i < 30 && !Text(output).Contains("Using Summon Human"); i++) { host.Run("frames 30"); Thread.Sleep(100); }
            Assert.Contains("details=\"On a Greenrock planet • Using Summon Human\" state=\"2 Agents | 0 Nations\"", Text(output));
            host.Run("quit");
            for (int i = 0; i < 30 && !Text(output).Contains("cleared"); i++) Thread.Sleep(100);
            Assert.Contains("presence: cleared", Text(output));
        }
        finally
        {
            // Runs even when an assertion fails, so the client never outlives the test and the
            // environment variable is restored.
            client.Kill();
            Environment.SetEnvironmentVariable("XDG_RUNTIME_DIR", old);
        }
    }

    /// <summary>
    /// OutputDataReceived appends on a different thread, so reads take the same lock.
    /// </summary>
    static string Text(System.Text.StringBuilder sb) { lock (sb) return sb.ToString(); }
}
