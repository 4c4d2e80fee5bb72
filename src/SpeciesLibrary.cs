/*
 * Registers the agent species, each with a display name, optional icon, trait ids from
 * SpeciesTraitLibrary, building ids and opponent species ids. Opponents are named by id, so a
 * species can name one registered further down, as human names peanut_species.
 */
using UnityEngine;

public class SpeciesLibrary : ArtifactLibrary
{
    public override int Priority => 30;
    public override void Register()
    {
        // Human is the only species here that lists buildings; it and carnis_species are the two
        // that call SetEras(true).
        ArtifactManager.Instance.Register<SpeciesArtifact>(new SpeciesBuilder("human_species")
            .SetName("Human")
            .SetIcon(Resources.Load<Sprite>("agents/human/human"))
            .AddTrait("adult_age_10")
            .AddTrait("sex")
            .AddBuilding("hut")
            .AddBuilding("stonefactory")
            .AddOpp("peanut_species")
            .AddOpp("carnis_species")
            .SetEras(true)
            .Build());

        // Peanut takes egg and hivemind where the others take sex, and names four opponents, the
        // most of any species here.
        ArtifactManager.Instance.Register<SpeciesArtifact>(new SpeciesBuilder("peanut_species")
            .SetName("Peanut")
            .AddTrait("adult_age_3")
            .AddTrait("hivemind")
            .AddTrait("egg")
            .AddOpp("human_species")
            .AddOpp("sheep_species")
            .AddOpp("carnis_species")
            .AddOpp("rabbit_species")
            .Build());

        ArtifactManager.Instance.Register<SpeciesArtifact>(new SpeciesBuilder("sheep_species")
            .SetName("Sheep")
            .AddTrait("adult_age_3")
            .AddTrait("sex")
            .AddOpp("peanut_species")
            .Build());

        // Chonk sets only a name: no traits, icon or opponents.
        ArtifactManager.Instance.Register<SpeciesArtifact>(new SpeciesBuilder("chunkyjesus_species")
            .SetName("Chonk")
            .Build());

        ArtifactManager.Instance.Register<SpeciesArtifact>(new SpeciesBuilder("carnis_species")
            .SetName("Carnis Sancire")
            .SetIcon(Resources.Load<Sprite>("agents/carnis/carnis"))
            .AddTrait("adult_age_3")
            .AddTrait("sex")
            .AddOpp("peanut_species")
            .AddOpp("human_species")
            .SetEras(true)
            .Build());

        // Rabbit and duck use adult_immediate instead of an age-based maturity trait.
        ArtifactManager.Instance.Register<SpeciesArtifact>(new SpeciesBuilder("rabbit_species")
            .SetName("Rabbit")
            .AddTrait("adult_immediate")
            .AddTrait("sex")
            .AddOpp("peanut_species")
            .Build());

        ArtifactManager.Instance.Register<SpeciesArtifact>(new SpeciesBuilder("duck_species")
            .SetName("Duck")
            .AddTrait("adult_immediate")
            .AddTrait("sex")
            .AddOpp("peanut_species")
            .Build());
    }
}
