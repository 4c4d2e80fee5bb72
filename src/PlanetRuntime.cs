/*
 * Component storing a planet's artifact asset, name and seed on its object.
 */
using System;
using UnityEngine;

[Serializable]
public class PlanetRuntime : MonoBehaviour {
    public PlanetArtifact asset;
    public string     planetName;
    public int        seed;
}
