/*
 * Holds an agent's six need values, kept within 0 to 100 by ClampAll, and lists them by name for
 * ranking.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Needs
{
    public float stress;
    public float hunger;
    public float fatigue;
    public float fear;
    public float boredom;
    public float lust;

    public const float Min = 0f;
    public const float Max = 100f;

    public void ClampAll()
    {
        // Each value is clamped to 0–100; for example, a hunger of 120 becomes 100 and a stress of
        // -5 becomes 0.
        stress = Mathf.Clamp(stress, Min, Max);
        hunger = Mathf.Clamp(hunger, Min, Max);
        fatigue = Mathf.Clamp(fatigue, Min, Max);
        fear = Mathf.Clamp(fear, Min, Max);
        boredom = Mathf.Clamp(boredom, Min, Max);
        lust = Mathf.Clamp(lust, Min, Max);
    }

    public void Reset() => stress = hunger = fatigue = fear = boredom = lust = 0f;

    public List<(string name, float value)> GetAll()
    {
        // This order breaks ties when needs are sorted by value, and each call builds a new list.
        var list = new List<(string, float)>();
        list.Add(("stress", stress));
        list.Add(("hunger", hunger));
        list.Add(("fatigue", fatigue));
        list.Add(("fear", fear));
        list.Add(("boredom", boredom));
        list.Add(("lust", lust));
        return list;
    }
}
