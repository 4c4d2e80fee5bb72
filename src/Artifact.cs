using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The Abstract Base: Identity and Hashing
[Serializable]
public abstract class Artifact 
{
    public string id;
    public string hash; // Visual fingerprint for the player

    protected Artifact(string id) 
    {
        this.id = id;
    }
}

// The Generic Builder: The engine of the system
public abstract class ArtifactBuilder<TBuilder, TArtifact>
    where TBuilder : ArtifactBuilder<TBuilder, TArtifact>
    where TArtifact : Artifact
{
    protected TArtifact instance;

    protected ArtifactBuilder(TArtifact artifact) 
    {
        instance = artifact;
    }

    public TBuilder Configure(Action<TArtifact> action) 
    {
        action(instance);
        return (TBuilder)this;
    }

    /// <summary>
    /// Returns the same instance each call, not a copy.
    /// </summary>
    public TArtifact Build() => instance;
}

/// <summary>
/// Subclasses need a parameterless constructor; Activator.CreateInstance builds them during
/// discovery.
/// </summary>
public abstract class ArtifactLibrary
{
    protected ArtifactLibrary() { }
    public abstract void Register();
    public virtual int Priority => 0;
}


/// <summary>
/// The central authority for all game data. 
/// Automatically discovers and registers data from any ArtifactLibrary in the project.
/// </summary>
public class ArtifactManager : MonoBehaviour
{
    public static ArtifactManager Instance { get; private set; }

    private Dictionary<Type, Dictionary<string, Artifact>> _registry = new();

    private void Awake()
    {
        if (Instance != null) { Destroy(gameObject); return; }
        Instance = this;
        DontDestroyOnLoad(gameObject);

        // Libraries register during Awake, so lookups from other Awake methods may find nothing
        // yet.
        InitializeLibraries();
    }

    /// <summary>
    /// Scans the assembly for types inheriting from ArtifactLibrary and executes them.
    /// This looks into artifacts and makes them into Artifact objects, where they are then put in the database
    /// </summary>
    private void InitializeLibraries()
    {
        // Only this assembly is scanned; libraries in other assemblies are not found.
        var libraryTypes = Assembly.GetExecutingAssembly()
            .GetTypes()
            .Where(t => t.IsSubclassOf(typeof(ArtifactLibrary)) && !t.IsAbstract);

        // Instantiate and sort by priority (useful for handling dependencies between libraries)
        var libraries = libraryTypes
            .Select(t => (ArtifactLibrary)Activator.CreateInstance(t))
            .OrderByDescending(l => l.Priority);

        foreach (var library in libraries)
        {
            library.Register();
        }
    }

    /// <summary>
    /// Keyed by the compile-time T, so an artifact registered as a base type is not found through
    /// its subclass. A repeated id replaces the earlier entry.
    /// </summary>
    public void Register<T>(T artifact) where T : Artifact
    {
        var type = typeof(T);
        if (!_registry.ContainsKey(type)) _registry[type] = new();
        _registry[type][artifact.id] = artifact;
    }

    /// <summary>
    /// Returns null for an unknown type or id.
    /// </summary>
    public T Get<T>(string id) where T : Artifact
    {
        if (_registry.TryGetValue(typeof(T), out var group) && group.TryGetValue(id, out var artifact))
            return artifact as T;
        
        return null;
    }

    public IEnumerable<T> GetAll<T>() where T : Artifact
    {
        if (_registry.TryGetValue(typeof(T), out var group))
            return group.Values.Cast<T>();
        return Enumerable.Empty<T>();
    }
}
