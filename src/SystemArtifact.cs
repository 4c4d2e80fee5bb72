using UnityEngine;

/// <summary>
/// Colour is stored as hex text in colorHex and turned into Color on each read.
/// </summary>
[System.Serializable]
public class SystemArtifact : Artifact
{
	public string name;
	public string description;
	public Color Color => HexToColor(colorHex); // Runtime color.
	/// <summary>
	/// Same rules as BiomeArtifact: six hex digits, with or without '#', else black.
	/// </summary>
	private Color HexToColor(string hex)
	{
		if (string.IsNullOrEmpty(hex)) return Color.black;
		
		Color color = Color.black;
		
        hex = hex.TrimStart('#');
		if (hex.Length == 6 &&
			uint.TryParse(hex, System.Globalization.NumberStyles.HexNumber, null, out uint hexValue))
		{
			float r = ((hexValue >> 16) & 0xFF) / 255f;
			float g = ((hexValue >> 8)  & 0xFF) / 255f;
			float b = ((hexValue >> 0)  & 0xFF) / 255f;
			color = new Color(r, g, b, 1f);
		}
		
		return color;
	}
	
	public int rarity = 1;
	
	public string colorHex = "#000000";
	public SystemArtifact(string id) : base(id) { }
}
