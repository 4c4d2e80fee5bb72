/*
 * Sets the adult and child size values of a SizeArtifact.
 */
using UnityEngine;

public class SizeBuilder : ArtifactBuilder<SizeBuilder, SizeArtifact>
{
    public SizeBuilder(string id) : base(new SizeArtifact(id))
    {
    }

    public SizeBuilder SetAdultSize(int r) { instance.adultSize = r; return this; }
	public SizeBuilder SetChildSize(int r) { instance.babySize = r; return this; }

}
