/*
 * Keeps one nameplate per nation on the canvas, keyed by nation, so that a nation's plate can be
 * found and destroyed later.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NationUI : MonoBehaviour
{
    public static NationUI Instance;

    public NationNameplate nameplatePrefab;
    private Dictionary<Nation, NationNameplate> nameplates = new Dictionary<Nation, NationNameplate>();

    public Canvas canvas;

    void Awake()
    {
        Instance = this;
    }

    public void RegisterNation(Nation nation)
    {
        // A repeat registration is ignored, so a nation never gets a second plate.
        if (nation == null || nameplates.ContainsKey(nation)) return;

        var plate = Instantiate(nameplatePrefab, canvas.transform);
        plate.Initialize(nation);
        nameplates[nation] = plate;
    }

    public void UnregisterNation(Nation nation)
    {
        // An unregistered nation is ignored.
        if (nameplates.TryGetValue(nation, out var plate))
        {
            Destroy(plate.gameObject);
            nameplates.Remove(nation);
        }
    }
}
