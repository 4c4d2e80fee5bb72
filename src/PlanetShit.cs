using System;

[Serializable]
public class PlanetShit
{
    public string   planetName;
    public int      seed;
    public string   artifactid;
    public string   starartifactid;
}
