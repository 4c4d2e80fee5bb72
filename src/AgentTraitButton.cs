using System;

/// <summary>
/// One trait in the agent window (see TraitButton).
/// </summary>
public class AgentTraitButton : TraitButton
{
    public void Init(AgentTraitArtifact trait, Agent agent, Action onChanged) =>
        Bind(trait.id, trait.name, trait.description, () => agent.HasTrait(trait.id),
            () => { if (agent.HasTrait(trait.id)) agent.RemoveTrait(trait); else agent.AddTrait(trait.id); }, onChanged);
}
