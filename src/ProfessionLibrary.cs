#if MODDING_ENABLED
using UnityEngine;

public class ProfessionLibrary : ArtifactLibrary
{
    public override int Priority => 70;

    public override void Register()
    {
        // profession example
        ArtifactManager.Instance.Register(new ProfessionBuilder("lumberjack")
            .SetName("Lumberjack")
            .Build());

        ArtifactManager.Instance.Register(new ProfessionBuilder("construction_worker")
            .SetName("Construction Worker")
            .AddBehavior(new ConstructionWorkerBehavior())
            .Build());

        ArtifactManager.Instance.Register(new ProfessionBuilder("factory_worker")
            .SetName("Factory Worker")
            .AddBehavior(new FactoryWorker())
            .SetRequiredBuilding("stonefactory")
            .Build());

        ArtifactManager.Instance.Register(new ProfessionBuilder("commander")
            .SetName("Commander")
            .OnlyOneCanHaveThis(true)
            .AllowedInPool(false)
            .AddBehavior(new Commander())
            .Build());

        ArtifactManager.Instance.Register(new ProfessionBuilder("soldier")
            .SetName("Soldier")
            .AddBehavior(new Soldier())
            .Build());
    }
}
#endif
