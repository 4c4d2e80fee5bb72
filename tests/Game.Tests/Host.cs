using System;
using System.IO;
using UnityEngine;

/// <summary>Starts the program in a fresh folder, as player/ does, runs its script lines and keeps what it prints.</summary>
public sealed class Host : IDisposable
{
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
    readonly StringWriter output = new StringWriter();
    readonly TextWriter stdout = Console.Out;

    public Host(string scene = "Init", Action<string> prepare = null)
    {
        Console.SetOut(output);
        Directory.CreateDirectory(Folder);
        prepare?.Invoke(Folder);
        Engine.Reset();
        typeof(Verses).GetProperty("CurrentVerse").SetValue(null, null); // a new process has none
        Player.Start(Folder, scene);
        UnityEngine.Random.InitState(1);
    }

    public Host Run(params string[] lines) { foreach (var l in lines) Player.Run(l); return this; }
    public string Screen => Player.Screen();
    /// <summary>Everything the program printed since it started.</summary>
    public string Output => output.ToString();
    public void Dispose() { Engine.Reset(); Console.SetOut(stdout); }
}
