using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One trait in the species window: lit when the species has the trait, greyed when not; a click
/// adds or removes it and then calls onChanged.
/// </summary>
public class SpeciesTraitButton : MonoBehaviour
{
    private SpeciesTraitArtifact trait;
    private Species species;
    private Action onChanged;

    public void Init(SpeciesTraitArtifact trait, Species species, Action onChanged)
    {
        this.trait = trait;
        this.species = species;
        this.onChanged = onChanged;
        // Named after the trait so each button can be told apart.
        name = trait.id;

        TMP_Text label = GetComponentInChildren<TMP_Text>();
        if (label != null) label.text = trait.name;

        TooltipTarget tooltip = GetComponent<TooltipTarget>();
        if (tooltip != null)
        {
            tooltip.title = trait.name;
            tooltip.description = trait.description;
        }

        GetComponent<Button>().onClick.AddListener(Toggle);
        ShowState();
    }

    void Toggle()
    {
        if (species.HasTrait(trait.id))
            species.RemoveTrait(trait);
        else
            species.AddTrait(trait);

        ShowState();
        onChanged?.Invoke();
    }

    void ShowState()
    {
        Image image = GetComponent<Image>();
        if (image != null) image.color = species.HasTrait(trait.id) ? Color.white : Color.gray;
    }
}
