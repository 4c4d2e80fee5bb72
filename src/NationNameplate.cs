using TMPro;
using UnityEngine;

/// <summary>
/// A nation's name on the screen-space canvas, kept over the centre of its territory.
/// </summary>
public class NationNameplate : MonoBehaviour
{
    private Nation nation;

    public void Initialize(Nation nation)
    {
        this.nation = nation;
        GetComponentInChildren<TMP_Text>().text = nation.name;
    }

    void LateUpdate()
    {
        if (nation == null) return;
        transform.position = Camera.main.WorldToScreenPoint(nation.GetCenterWorldPosition());
    }
}
