/*
 * Shows one species: its creation date, member count, and a toggle button for every species trait
 * artifact, placed in one of five category panels. SetSpecies redraws the header at once but
 * queues the button rebuild for LateUpdate, so repeated calls in one frame rebuild only once. A
 * trait change redraws only the header and leaves the buttons in place.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class SpeciesWindow : MonoBehaviour
{
    public TMP_Text creationDate;
    public TMP_Text memberCount;

    public Transform bodyPanel;
    public Transform brainPanel;
    public Transform attitudePanel;
    public Transform chaosPanel;
    public Transform dnaPanel;

    public SpeciesTraitButton traitButtonPrefab;

    readonly List<SpeciesTraitButton> buttons = new();
    Species currentSpecies;

    bool suppressNameCallback;
    bool rebuildScheduled;

    /// <summary>
    /// Assigned in Awake; the last window to wake is the one other code reaches.
    /// </summary>
    public static SpeciesWindow Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }

    public void SetSpecies(Species species)
    {
        currentSpecies = species;

        RefreshHeader();

        rebuildQueued = true;
    }

    bool rebuildQueued;

    void LateUpdate()
    {
        if (!rebuildQueued)
            return;

        rebuildQueued = false;

        Rebuild();
    }

    void RefreshHeader()
    {
        if (currentSpecies == null)
            return;

        suppressNameCallback = true;
        suppressNameCallback = false;

        // creationMonthIndex indexes Calenda.Months directly, so it must be a valid index; day 5
        // of the month at index 2 in year 12 reads "Day 5 of <that month>, Year 12".
        creationDate.text =
            "Day " + currentSpecies.creationDay +
            " of " + Calenda.Months[currentSpecies.creationMonthIndex] +
            ", " + $"Year {currentSpecies.creationYear}";

        memberCount.text =
            currentSpecies.members.Count.ToString();
    }

    public void OnSpeciesNameEdited(string newName)
    {
        if (suppressNameCallback || currentSpecies == null)
            return;

        // The new name is written to the species' artifact, which must be set.
        currentSpecies.Artifact.displayName = newName;

        // No rebuild required at all.
        // Traits do not change.
    }

    void Rebuild()
    {
        Clear();

        var allTraits = ArtifactManager.Instance.GetAll<SpeciesTraitArtifact>();

        foreach (var trait in allTraits)
        {
            var panel = GetPanel(trait.category);
            // A category with no panel, including any beyond the five that GetPanel maps, gets no
            // button.
            if (panel == null) continue;

            var btn = Instantiate(traitButtonPrefab, panel);
            btn.Init(trait, currentSpecies, OnTraitChanged);

            buttons.Add(btn);
        }

        RefreshHeader();
    }

    void OnTraitChanged()
    {
        RefreshHeader();
    }

    void Clear()
    {
        for (int i = 0; i < buttons.Count; i++)
        {
            if (buttons[i] != null)
                Destroy(buttons[i].gameObject);
        }

        buttons.Clear();
    }

    Transform GetPanel(SpeciesTraitCategory cat)
    {
        switch (cat)
        {
            case SpeciesTraitCategory.Body:
                return bodyPanel;

            case SpeciesTraitCategory.Brain:
                return brainPanel;

            case SpeciesTraitCategory.Attitude:
                return attitudePanel;

            case SpeciesTraitCategory.Chaos:
                return chaosPanel;

            case SpeciesTraitCategory.DNA:
                return dnaPanel;

            default:
                return null;
        }
    }
}
