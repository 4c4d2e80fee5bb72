using System;
using System.IO;
using UnityEngine;

/// <summary>Starts the program in a fresh folder, as player/ does, and runs its script lines.</summary>
public sealed class Host : IDisposable
{
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

    public Host(string scene = "Init", Action<string> prepare = null)
    {
        Directory.CreateDirectory(Folder);
        prepare?.Invoke(Folder);
        Engine.Reset();
        typeof(Verses).GetProperty("CurrentVerse").SetValue(null, null); // a new process has none
        Player.Start(Folder, scene);
        UnityEngine.Random.InitState(1);
    }

    public Host Run(params string[] lines) { foreach (var l in lines) Player.Run(l); return this; }
    public string Screen => Player.Screen();
    public void Dispose() => Engine.Reset();
}
