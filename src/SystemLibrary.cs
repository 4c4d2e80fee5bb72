/*
 * Registers the star system types, each with a display name, description, a rarity number and a
 * colour given as a hex string.
 */
using UnityEngine;

public class SystemLibrary : ArtifactLibrary
{
    public override int Priority => 45;
    public override void Register()
    {
        ArtifactManager.Instance.Register<SystemArtifact>(new SystemBuilder("yellow_star")
            .SetName("Yellow Star")
            .SetDescription("A stable G-class sun. Likely to host Earth-like rocky worlds.")
            .SetRarity(3)
            .SetColor("#FFD700")
            .Build());

        ArtifactManager.Instance.Register<SystemArtifact>(new SystemBuilder("red_dwarf")
            .SetName("Red Dwarf Star")
            .SetDescription("Small and dim. Planets here are often tidally locked.")
            .SetRarity(2)
            .SetColor("#FF4500")
            .Build());

        // Blue_star has the highest rarity value of the three, 6, and red_dwarf the lowest, 2.
        ArtifactManager.Instance.Register<SystemArtifact>(new SystemBuilder("blue_star")
            .SetName("Blue Star")
            .SetDescription("Young and massive. Rocky worlds are rare.")
            .SetRarity(6)
            .SetColor("#00BFFF")
            .Build());
    }
}
