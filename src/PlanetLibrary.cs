#if MODDING_ENABLED
using UnityEngine;


public class PlanetLibrary : ArtifactLibrary
{
    public override int Priority => 40;

    public override void Register()
    {

        ArtifactManager.Instance.Register(new PlanetBuilder("planet_greenrock")
            .SetBiomeGroup("temperate")
            .SetRarity(7)
            .SetName("Greenrock")
            .SetDescription("A lush planet with rocky outcrops.")
            .AddSystem("yellow_star").AddSystem("red_dwarf").AddSystem("blue_star")
            .Build());

        ArtifactManager.Instance.Register(new PlanetBuilder("planet_barren")
            .SetBiomeGroup("desert")
            .SetRarity(7)
            .SetName("Barren Dune")
            .SetDescription("Dry dunes and scattered stone.")
            .AddSystem("yellow_star")
            .Build());

        ArtifactManager.Instance.Register(new PlanetBuilder("planet_peanut")
            .SetBiomeGroup("peanut")
            .SetRarity(3)
            .SetName("Peanut")
            .SetDescription("THe Peanuts reside here....")
            .AddSystem("yellow_star").AddSystem("red_dwarf").AddSystem("blue_star")
            .Build());
    }
}
#endif
