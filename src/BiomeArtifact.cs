/*
 * Serializable biome data: tile sprites, tree ids, expansion costs, a sparse flag, an ocean flag
 * and two far colours. The colours are stored as hex text and converted on each read by FarColor
 * and FarColor2.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class BiomeArtifact : Artifact
{
	public Color FarColor => HexToColor(farColorHex); // Runtime color
	public Color FarColor2 => HexToColor(farColorHex2); // Runtime color
    public List<Sprite> tileSprites = new();
	public bool sparse = false;
	public string farColorHex = "#000000"; // Serializable field
	public string farColorHex2 = "#000000"; // Serializable field
	public string[] treeIds;
	public List<BiomeResourceCost> expansionCosts = new List<BiomeResourceCost>();
	public bool isOceanBiome = false;
    public BiomeArtifact(string id) : base(id) { }
	
	/// <summary>
	/// Accepts exactly six hex digits after any leading '#'. E.g. "#FF8000" gives (1, ~0.502, 0,
	/// 1); null, empty, wrong-length or non-hex text gives opaque black.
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
	}
