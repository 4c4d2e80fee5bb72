using TMPro;
using UnityEngine;

/// <summary>
/// One name/value line of the special tooltip; the prefab holds two texts, name first.
/// </summary>
public class TooltipField : MonoBehaviour
{
    public void Set(string name, string value)
    {
        TMP_Text[] texts = GetComponentsInChildren<TMP_Text>();
        texts[0].text = name;
        texts[1].text = value;
    }
}
