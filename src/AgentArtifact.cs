/*
 * Serializable data record for an agent type: sprite, size and species ids, default AI behaviors,
 * stats, and the ids of its name template, emotion set and traits.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AgentArtifact : Artifact
{
    // Identity and Display
    public string displayName;
    public Sprite sprite;
	public string sizeid;
    public string speciesArtifactId;
    public List<AIBehavior> defaultBehaviors = new();

    // Core Stats
    public Stats stats = new();
    public string nametemplateid = "human_names";
    public string emotionArtifactId = "default_emotions";
    public List<string> traitIds = new();

    public AgentArtifact(string id) : base(id) { }
}
