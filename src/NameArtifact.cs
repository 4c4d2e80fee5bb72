/*
 * Serializable naming data: three lists of strings and a flag saying whether spaces are used.
 */
using System.Collections.Generic;

[System.Serializable]
public class NameArtifact : Artifact
{
    public bool useSpaces;
    public List<string> group1 = new();
    public List<string> group2 = new();
    public List<string> group3 = new();
    public NameArtifact(string id) : base(id) { }
}
