using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tab bar's button. Tabs fills in type, godpowerId and onClickAction right after
/// instantiating the prefab, so the button registers with ButtonToggles in Start, once those are set.
/// </summary>
public class CoolButton : MonoBehaviour
{
    public enum ButtonType { Godpower, Click, Toggle }

    public ButtonType type;
    public string godpowerId;
    public Action onClickAction;
    /// <summary>
    /// The prefab's value is the starting state of a toggle such as "wars" or "rebellions".
    /// </summary>
    public bool isToggled;

    private Image image;

    void Awake()
    {
        image = GetComponent<Image>();
        GetComponent<Button>().onClick.AddListener(OnClick);
    }

    void Start()
    {
        ButtonToggles.Register(this);
    }

    void OnDestroy()
    {
        ButtonToggles.Unregister(this);
    }

    void OnClick()
    {
        switch (type)
        {
            case ButtonType.Godpower:
                GodpowersManager.Instance.ActivateGodpower(godpowerId);
                break;
            case ButtonType.Click:
                onClickAction?.Invoke();
                break;
            case ButtonType.Toggle:
                // ButtonToggles calls SetToggleState on every button of this name.
                ButtonToggles.UpdateState(gameObject.name, !isToggled);
                break;
        }
    }

    public void SetToggleState(bool state)
    {
        isToggled = state;
        // A toggle that is off is greyed out.
        if (type == ButtonType.Toggle && image != null)
            image.color = state ? Color.white : Color.gray;
    }
}
