/*
 * Keeps one shared Material per agent artifact, built on first request with the Sprites/Default
 * shader.
 */
using System.Collections.Generic;
using UnityEngine;

public static class AgentMaterials
{
    private static readonly Dictionary<AgentArtifact, Material> materials = new Dictionary<AgentArtifact, Material>();

    public static Material GetMaterial(AgentArtifact Artifact)
    {
        // Later calls return the same instance, so a change to it shows on every agent of that
        // artifact. Artifacts without a sprite get no texture.
        if (!materials.TryGetValue(Artifact, out var mat))
        {
            mat = new Material(Shader.Find("Sprites/Default"));

            if (Artifact.sprite != null)
                mat.mainTexture = Artifact.sprite.texture;

            materials[Artifact] = mat;
        }
        return mat;
    }
}
