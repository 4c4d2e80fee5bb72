/*
 * Component linking a scene object to its SystemArtifact.
 */
using UnityEngine;

public class StarRuntime : MonoBehaviour {
    public SystemArtifact system;
}
