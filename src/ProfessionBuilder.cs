/*
 * Builds a ProfessionArtifact: name, the id of the building it needs, whether only one can hold
 * it, whether it is in the pool, and its behaviors.
 */
using UnityEngine;

public class ProfessionBuilder : ArtifactBuilder<ProfessionBuilder,ProfessionArtifact>
{
   public ProfessionBuilder(string id) : base(new ProfessionArtifact(id))
    {
    }

	public ProfessionBuilder SetName(string name) { instance.name = name; return this; }
	public ProfessionBuilder SetRequiredBuilding(string requiredBuilding) { instance.requiredBuilding = requiredBuilding; return this; }
	public ProfessionBuilder OnlyOneCanHaveThis(bool value) { instance.onlyOneAllowed = value; return this; }
	public ProfessionBuilder AllowedInPool(bool value) { instance.poolAllowed = value; return this; }
	/// <summary>
	/// Behaviors are appended one per call with no duplicate check.
	/// </summary>
	public ProfessionBuilder AddBehavior(AIBehavior behavior) { instance.behaviors.Add(behavior); return this; }

}
