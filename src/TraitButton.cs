using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One trait in a window: lit when its owner has the trait, greyed when not; a click adds or
/// removes it and then calls onChanged.
/// </summary>
public abstract class TraitButton : MonoBehaviour
{
    private Func<bool> has;
    private Action toggle;
    private Action onChanged;

    protected void Bind(string id, string title, string description, Func<bool> has, Action toggle, Action onChanged)
    {
        this.has = has;
        this.toggle = toggle;
        this.onChanged = onChanged;
        // Named after the trait so each button can be told apart.
        name = id;

        TMP_Text label = GetComponentInChildren<TMP_Text>();
        if (label != null) label.text = title;

        TooltipTarget tooltip = GetComponent<TooltipTarget>();
        if (tooltip != null)
        {
            tooltip.title = title;
            tooltip.description = description;
        }

        GetComponent<Button>().onClick.AddListener(Toggle);
        ShowState();
    }

    void Toggle()
    {
        toggle();
        ShowState();
        onChanged?.Invoke();
    }

    void ShowState()
    {
        Image image = GetComponent<Image>();
        if (image != null) image.color = has() ? Color.white : Color.gray;
    }
}
