using System;

/// <summary>
/// One trait in the species window (see TraitButton).
/// </summary>
public class SpeciesTraitButton : TraitButton
{
    public void Init(SpeciesTraitArtifact trait, Species species, Action onChanged) =>
        Bind(trait.id, trait.name, trait.description, () => species.HasTrait(trait.id),
            () => { if (species.HasTrait(trait.id)) species.RemoveTrait(trait); else species.AddTrait(trait); }, onChanged);
}
