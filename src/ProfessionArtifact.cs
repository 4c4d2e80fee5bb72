/*
 * Serializable profession definition: name, required building id, a one-only flag, a pool flag and
 * its AI behaviors.
 */
using System.Collections.Generic;

[System.Serializable]
public class ProfessionArtifact : Artifact
{
    // Core Profession Fields
    public string name;
    public string requiredBuilding;
    public bool onlyOneAllowed;
    public bool poolAllowed = true;
	public List<AIBehavior> behaviors = new List<AIBehavior>();

    public ProfessionArtifact(string id) : base(id) { }
}
