/*
 * Fills a NameArtifact with three groups of name parts and a flag for whether spaces are used.
 */
using System.Collections.Generic;

public class NameBuilder : ArtifactBuilder<NameBuilder, NameArtifact>
{
    public NameBuilder(string id) : base(new NameArtifact(id))
    {
    }

    // set name lists
    public NameBuilder SetGroup1(params string[] values) { instance.group1.AddRange(values); return this; }
    public NameBuilder SetGroup2(params string[] values) { instance.group2.AddRange(values); return this; }
    public NameBuilder SetGroup3(params string[] values) { instance.group3.AddRange(values); return this; }

    // use spaces
    public NameBuilder UseSpaces(bool value = true) { instance.useSpaces = value; return this; }
}
