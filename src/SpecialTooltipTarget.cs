using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the special tooltip shows for this object. fieldNames and fieldValues are read in step,
/// index by index.
/// </summary>
public class SpecialTooltipTarget : MonoBehaviour
{
    public string title;
    public List<string> fieldNames = new List<string>();
    public List<string> fieldValues = new List<string>();
}
