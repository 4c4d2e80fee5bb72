/// <summary>
/// Base class for domain-specific managers under InfiniteBox. Holds no domain logic itself — exists to give
/// a uniform way to orchestrate every manager's lifecycle and persisted state.
/// Each subclass owns its own persisted blob and its own collections.
/// Init order is set by list-add order in InfiniteBox.Awake: SpeciesManager → AgentManager → NationManager →
/// BuildingManager → TreeManager → ResourceDropManager → SaveManager.
/// </summary>
public abstract class InfiniteManager
{
    /// <summary>
    /// Defaults to the runtime type name, so renaming a subclass changes this value.
    /// </summary>
    public virtual string ManagerName => GetType().Name;

    public virtual void Init() { }
    public virtual void PostInit() { }

    public virtual void Tick(float dt) { }
    public virtual void LateTick(float dt) { }

    public virtual void Cleanup() { }

    /// <summary>Called before any SaveData is serialized.</summary>
    public virtual void PreSave(SaveContext context) { }

    /// <summary>
    /// Null means the manager has nothing to persist.
    /// </summary>
    public virtual string SaveData(SaveContext context) => null;

    /// <summary>
    /// Clear all live instances and recycled entries from previous world state, before LoadInstantiate.
    /// </summary>
    public virtual void ClearForLoad() { }

    /// <summary>
    /// Creates objects and registers ids; cross-references should wait for LoadResolve, when every
    /// manager has instantiated.
    /// </summary>
    public virtual void LoadInstantiate(SaveContext context, string jsonData) { }

    public virtual void LoadResolve(SaveContext context) { }
}
