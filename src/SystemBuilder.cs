/*
 * Builds a SystemArtifact: name, description, a color given as hex text, and rarity.
 */
using UnityEngine;

public class SystemBuilder : ArtifactBuilder<SystemBuilder, SystemArtifact>
{
    public SystemBuilder(string id) : base(new SystemArtifact(id))
    {
    }

	/// <summary>
	/// Clamps rarity to 1–10 just as PlanetBuilder does: -3 becomes 1 and 12 becomes 10.
	/// </summary>
	public SystemBuilder SetRarity(int r) { instance.rarity = Mathf.Clamp(r, 1, 10); return this;}
	public SystemBuilder SetName(string name) { instance.name = name; return this; }
	public SystemBuilder SetDescription(string desc) { instance.description = desc; return this; }
	public SystemBuilder SetColor(string hex) {instance.colorHex = hex; return this;}
}
