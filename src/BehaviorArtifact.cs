/*
 * Serializable record holding a list of default AI behaviors, looked up by id.
 */
using System.Collections.Generic;

[System.Serializable]
public class BehaviorArtifact : Artifact
{
    // Core AI Fields
    public List<AIBehavior> defaultBehaviors = new();

    public BehaviorArtifact(string id) : base(id) { }
}
