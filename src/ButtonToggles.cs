/*
 * Remembers toggle states by GameObject name in static storage, so a state outlives any single
 * button, and pushes changes to every live button that shares that name. Register seeds or
 * restores a button's state, UpdateState changes it everywhere, and IsActive lets other code read
 * it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class ButtonToggles
{
    private static Dictionary<string, bool> _toggleStates = new Dictionary<string, bool>();
    private static HashSet<CoolButton> _activeButtons = new HashSet<CoolButton>();

    public static void Register(CoolButton button)
    {
        _activeButtons.Add(button);
        
        // A saved state wins over the new button's own isToggled, so only the first button with a
        // given name seeds the entry.
        if (_toggleStates.TryGetValue(button.gameObject.name, out bool savedState))
        {
            button.SetToggleState(savedState);
        }
        else
        {
            _toggleStates[button.gameObject.name] = button.isToggled;
            button.SetToggleState(button.isToggled);
        }
    }

    public static void Unregister(CoolButton button)
    {
        _activeButtons.Remove(button);
    }

    public static void UpdateState(string buttonName, bool isActive)
    {
        _toggleStates[buttonName] = isActive;

        foreach (var button in _activeButtons)
        {
            if (button != null && button.gameObject.name == buttonName)
            {
                button.SetToggleState(isActive);
            }
        }
    }

    public static bool IsActive(string buttonName)
    {
        // Names that were never registered count as off.
        return _toggleStates.TryGetValue(buttonName, out bool state) && state;
    }

    public static void ClearAllStates()
    {
        _toggleStates.Clear();
    }
}
