using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Shows the SpecialTooltipTarget beside it while the pointer is over this UI object. The target
/// is read on each enter, so values changed since are shown.
/// </summary>
public class UIHoverTooltip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public void OnPointerEnter(PointerEventData eventData)
    {
        SpecialTooltipTarget target = GetComponent<SpecialTooltipTarget>();
        if (target != null)
            Tooltips.Instance?.ShowSpecialTooltip(target.title, target.fieldNames, target.fieldValues, gameObject);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Tooltips.Instance?.HideTooltip(gameObject);
    }
}
