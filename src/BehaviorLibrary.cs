/*
 * Registers a reusable behavior bundle, civ, holding lumberjack, nation and civ behaviors with the
 * same settings the human and Carnis agents attach one by one.
 */
using UnityEngine;
using TMPro;
using MapGen;

public class BehaviorLibrary : ArtifactLibrary
{
    public override int Priority => 50;

    public override void Register()
    {
        var BManager = ArtifactManager.Instance;

        // These are new instances, so no behavior object is shared with the agent registrations.
        BManager.Register<BehaviorArtifact>(new BehaviorBuilder("civ")
            .AddBehavior(new LumberjackBehavior
            {
                detectionRange = 40f,
                AdultOnly = true,
            })
            .AddBehavior(new NationBehavior
            {
                AdultOnly = true,
            })
            .AddBehavior(new CivBehavior
            {
                AdultOnly = true,
            })
            .Build());
    }
}
