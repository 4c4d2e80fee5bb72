public abstract class AIBehavior
{
    public bool AdultOnly;
    /// <summary>The kind's or profession's behaviour that this agent's copy was made from.</summary>
    public AIBehavior original;

    public abstract AIIntent? ProposeIntent(Agent agent, float dt);

    /// <summary>A memberwise copy for one agent, so the state kept in its fields is that agent's own.</summary>
    public AIBehavior Copy()
    {
        var copy = (AIBehavior)MemberwiseClone();
        copy.original = this;
        return copy;
    }
}
