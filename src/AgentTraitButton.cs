using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One trait in the agent window: lit when the agent has the trait, greyed when not; a click adds
/// or removes it and then calls onChanged.
/// </summary>
public class AgentTraitButton : MonoBehaviour
{
    private AgentTraitArtifact trait;
    private Agent agent;
    private Action onChanged;

    public void Init(AgentTraitArtifact trait, Agent agent, Action onChanged)
    {
        this.trait = trait;
        this.agent = agent;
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
        if (agent.HasTrait(trait.id))
            agent.RemoveTrait(trait);
        else
            agent.AddTrait(trait.id);

        ShowState();
        onChanged?.Invoke();
    }

    void ShowState()
    {
        Image image = GetComponent<Image>();
        if (image != null) image.color = agent.HasTrait(trait.id) ? Color.white : Color.gray;
    }
}
