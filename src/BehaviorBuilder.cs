/*
 * Wraps a BehaviorArtifact whose only setting is a list of default AIBehavior entries, each added
 * by its own chained call.
 */
using UnityEngine;

public class BehaviorBuilder : ArtifactBuilder<BehaviorBuilder, BehaviorArtifact>
{
    public BehaviorBuilder(string id) : base(new BehaviorArtifact(id))
    {
    }

	public BehaviorBuilder AddBehavior(AIBehavior behavior) { instance.defaultBehaviors.Add(behavior); return this; }

}
