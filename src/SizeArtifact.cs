/*
 * Serializable pair of integer sizes, one for adult agents and one for babies.
 */
using UnityEngine;

[System.Serializable]
public class SizeArtifact : Artifact
{
	public int adultSize;
    public int babySize;
    public SizeArtifact(string id) : base(id) { }
}
