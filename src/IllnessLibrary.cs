#if MODDING_ENABLED
using UnityEngine;

public class IllnessLibrary : ArtifactLibrary
{
    public override int Priority => 10;

    public override void Register()
    {
        // Example illness; tailor the effect function to your needs.
        ArtifactManager.Instance.Register(
            new IllnessBuilder("necrotic_plague")
                .SetName("Necrotic Plague")
                .SetDescription("A virus that literally makes your balls fall off.")
                .SetContagious(true)
                .SetTransmission(0.95f)
                .SetFunctionBegin(IllnessEffects.NecrosisBegin)
                .SetFunctionNorm(IllnessEffects.NecrosisTick)
                .SetFunctionEnd(IllnessEffects.NecrosisEnd)
                .AddCarrierSpecies("sheep_species")
                .AddInfectedSpecies("human_species")
                .AddInfectedSpecies("peanut_species")
                .Build());
    }
}
#endif
