/*
 * Serializable record of a planet's name, seed and two artifact identifiers.
 */
using System;

[Serializable]
public class PlanetData
{
    public string   planetName;
    public int      seed;
    public string   artifactid;
    public string   starartifactid;
}
