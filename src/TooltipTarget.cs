using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Shows the plain tooltip while the pointer is over this UI object.
/// </summary>
public class TooltipTarget : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public string title;
    public string description;

    public void OnPointerEnter(PointerEventData eventData)
    {
        Tooltips.Instance?.ShowTooltip(title, description, false, gameObject);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Tooltips.Instance?.HideTooltip(gameObject);
    }
}
