/*
 * Pairs a building's artifact data with its optional scene object and the tile cell where it
 * stands.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class BuildingInstance
{
    public BuildingArtifact Artifact;
    public GameObject gameObject;       // optional visual representation

    public Vector3Int CellPosition;     // tile position in world

    public BuildingInstance(BuildingArtifact a, GameObject go, Vector3Int cellPos)
    {
        Artifact = a;
        gameObject = go;
        CellPosition = cellPos;
    }
}
