/*
 * Holds a static registry of console commands and of string-valued settings, both keyed by
 * lowercased name, so lookups ignore case. Execute splits a typed line into a command name and
 * arguments and calls the matching handler, or logs a warning when none is registered.
 * GetSuggestions lists command names that start with the typed prefix. Registering a name again
 * replaces the earlier entry.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Consul
{
    public delegate void CommandHandler(string[] args);

    private static readonly Dictionary<string, CommandHandler> _commands = new();
    private static readonly Dictionary<string, string> _convars = new();

    // --- Command System ---

    public static void RegisterCommand(string name, CommandHandler handler)
    {
        _commands[name.ToLower()] = handler;
    }

    // --- Convar System ---

    public static void RegisterConvar(string name, string defaultValue)
    {
        _convars[name.ToLower()] = defaultValue;
    }

    public static void SetConvar(string name, string value)
    {
        _convars[name.ToLower()] = value;
    }

    public static string GetConvar(string name)
    {
        // An unregistered name returns null rather than throwing.
        return _convars.TryGetValue(name.ToLower(), out var value) ? value : null;
    }

    // Converts common truthy strings to bool, defaults to false
    public static bool GetConvarBool(string name)
    {
        string val = GetConvar(name);
        // Only "1" and "true" in any casing give true, so "TRUE" passes but "yes" or "on" do not.
        return val == "1" || val?.ToLower() == "true";
    }

    // --- Execution ---

    public static void Execute(string input)
    {
        // Splits by spaces, dropping empty entries
        string[] parts = input.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
        // A line of only spaces yields no parts, so nothing runs. For "give  wood 5", the name is
        // "give" and args are ["wood","5"]. Only the name is lowercased, and arguments keep their
        // case.
        if (parts.Length == 0) return;

        string name = parts[0].ToLower();
        string[] args = parts.Skip(1).ToArray();

        if (_commands.TryGetValue(name, out var handler))
            handler(args);
        else
            Debug.LogWarning($"Unknown command: {name}");
    }

    // --- Autocomplete (for Unity UI Input Field) ---

    public static List<string> GetSuggestions(string input, int limit = 10)
    {
        // Blank input gives an empty list rather than every command. The result is not sorted and
        // holds at most limit names.
        if (string.IsNullOrWhiteSpace(input)) return new();
        string lowerInput = input.ToLower();
        return _commands.Keys
            .Where(k => k.StartsWith(lowerInput))
            .Take(limit)
            .ToList();
    }
}
