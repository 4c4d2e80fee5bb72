public abstract class AIBehavior
{
    public bool AdultOnly;

    public abstract AIIntent? ProposeIntent(Agent agent, float dt);
}
