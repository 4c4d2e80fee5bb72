/*
 * Registers the species traits that SpeciesLibrary names by id, each with a display name,
 * description, category and a list of opposite trait ids. Most traits fall into groups whose
 * members name one another: hivemind and freethinker, seven colours, five maturity traits, and the
 * reproduction traits. Opposites are id strings, so a trait can name one registered later, and
 * every pair here is listed from both sides; adding a trait to a group means adding its id to
 * every other member too.
 */
using UnityEngine;

public class SpeciesTraitLibrary : ArtifactLibrary
{
    public override int Priority => 20;
    public override void Register()
    {
        // Hivemind and freethinker are the only Brain traits, each the other's opposite;
        // peanut_species takes hivemind.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("hivemind")
            .SetName("Hivemind")
            .SetDescription("They are one. We are one.")
            .SetCategory(SpeciesTraitCategory.Brain)
            .AddOpposite("freethinker")
            .Build());

        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("freethinker")
            .SetName("Freethinker")
            .SetDescription("Each individual acts on their own will.")
            .SetCategory(SpeciesTraitCategory.Brain)
            .AddOpposite("hivemind")
            .Build());

        // Each of the seven Body-category colour traits lists the other six as opposites, and
        // color_none is one of the seven, so it is an opposite of every named colour. No species
        // in SpeciesLibrary takes a colour trait.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("color_red")
            .SetName("Red")
            .SetDescription("This species commonly has red pigmentation.")
            .SetCategory(SpeciesTraitCategory.Body)
            .AddOpposite("color_blue")
            .AddOpposite("color_green")
            .AddOpposite("color_black")
            .AddOpposite("color_white")
            .AddOpposite("color_iridescent")
            .AddOpposite("color_none")
            .Build());

        // Blue follows the red pattern, with color_red taking its place in the list.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("color_blue")
            .SetName("Blue")
            .SetDescription("This species commonly has blue pigmentation.")
            .SetCategory(SpeciesTraitCategory.Body)
            .AddOpposite("color_red")
            .AddOpposite("color_green")
            .AddOpposite("color_black")
            .AddOpposite("color_white")
            .AddOpposite("color_iridescent")
            .AddOpposite("color_none")
            .Build());

        // Each colour's list is the full set in one fixed order with itself left out: red, blue,
        // green, black, white, iridescent, none.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("color_green")
            .SetName("Green")
            .SetDescription("This species commonly has green pigmentation.")
            .SetCategory(SpeciesTraitCategory.Body)
            .AddOpposite("color_red")
            .AddOpposite("color_blue")
            .AddOpposite("color_black")
            .AddOpposite("color_white")
            .AddOpposite("color_iridescent")
            .AddOpposite("color_none")
            .Build());

        // Adding a colour means adding its id here and to every other colour's list, or the pair
        // is named from one side only.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("color_black")
            .SetName("Black")
            .SetDescription("This species commonly has dark pigmentation.")
            .SetCategory(SpeciesTraitCategory.Body)
            .AddOpposite("color_red")
            .AddOpposite("color_blue")
            .AddOpposite("color_green")
            .AddOpposite("color_white")
            .AddOpposite("color_iridescent")
            .AddOpposite("color_none")
            .Build());

        // The black and white descriptions speak of dark and pale pigmentation rather than naming
        // the colour.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("color_white")
            .SetName("White")
            .SetDescription("This species commonly has pale pigmentation.")
            .SetCategory(SpeciesTraitCategory.Body)
            .AddOpposite("color_red")
            .AddOpposite("color_blue")
            .AddOpposite("color_green")
            .AddOpposite("color_black")
            .AddOpposite("color_iridescent")
            .AddOpposite("color_none")
            .Build());

        // Iridescent stays in the set although its description is of colour that shifts with light
        // rather than a fixed pigment.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("color_iridescent")
            .SetName("Iridescent")
            .SetDescription("Their skin or fur shifts color depending on light.")
            .SetCategory(SpeciesTraitCategory.Body)
            .AddOpposite("color_red")
            .AddOpposite("color_blue")
            .AddOpposite("color_green")
            .AddOpposite("color_black")
            .AddOpposite("color_white")
            .AddOpposite("color_none")
            .Build());

        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("color_none")
            .SetName("No Special Color")
            .SetDescription("This species has no distinctive pigmentation.")
            .SetCategory(SpeciesTraitCategory.Body)
            .AddOpposite("color_red")
            .AddOpposite("color_blue")
            .AddOpposite("color_green")
            .AddOpposite("color_black")
            .AddOpposite("color_white")
            .AddOpposite("color_iridescent")
            .Build());

        // The five maturity traits are in the DNA category and each lists the other four.
        // adult_immediate is taken by rabbit and duck, adult_age_3 by peanut, sheep and carnis,
        // adult_age_10 by human.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("adult_immediate")
            .SetName("Born Adult")
            .SetDescription("These creatures are considered adults immediately at birth.")
            .SetCategory(SpeciesTraitCategory.DNA)
            .AddOpposite("adult_age_3")
            .AddOpposite("adult_age_10")
            .AddOpposite("adult_age_18")
            .AddOpposite("adult_age_50")
            .Build());

        // The number in each of these ids matches the age in its description: 3 here, then 10 and
        // 18 below.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("adult_age_3")
            .SetName("Rapid Maturity")
            .SetDescription("These creatures reach adulthood at age 3.")
            .SetCategory(SpeciesTraitCategory.DNA)
            .AddOpposite("adult_immediate")
            .AddOpposite("adult_age_10")
            .AddOpposite("adult_age_18")
            .AddOpposite("adult_age_50")
            .Build());

        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("adult_age_10")
            .SetName("Moderate Maturity")
            .SetDescription("These creatures reach adulthood at age 10.")
            .SetCategory(SpeciesTraitCategory.DNA)
            .AddOpposite("adult_immediate")
            .AddOpposite("adult_age_3")
            .AddOpposite("adult_age_18")
            .AddOpposite("adult_age_50")
            .Build());

        // adult_age_18 and adult_age_50 are taken by no species in SpeciesLibrary.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("adult_age_18")
            .SetName("Slow Maturity")
            .SetDescription("These creatures reach adulthood at age 18.")
            .SetCategory(SpeciesTraitCategory.DNA)
            .AddOpposite("adult_immediate")
            .AddOpposite("adult_age_3")
            .AddOpposite("adult_age_10")
            .AddOpposite("adult_age_50")
            .Build());

        // Its description gives decades rather than an exact age; the 50 appears only in the id.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("adult_age_50")
            .SetName("Long Adolescence")
            .SetDescription("These creatures take decades to reach adulthood.")
            .SetCategory(SpeciesTraitCategory.DNA)
            .AddOpposite("adult_immediate")
            .AddOpposite("adult_age_3")
            .AddOpposite("adult_age_10")
            .AddOpposite("adult_age_18")
            .Build());

        // Regenerative and chaotic_instincts list no opposites, so they belong to no group.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("regenerative")
            .SetName("Regenerative")
            .SetDescription("This species can slowly regenerate injuries.")
            .SetCategory(SpeciesTraitCategory.Body)
            .Build());

        // The only trait in the Chaos category.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("chaotic_instincts")
            .SetName("Chaotic Instincts")
            .SetDescription("Behavior is wildly erratic and unpredictable.")
            .SetCategory(SpeciesTraitCategory.Chaos)
            .Build());

        // "egg" and "sex" exclude each other, and each names the other as its opposite. "sex" also
        // names the egg-count traits, which name it.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("egg")
            .SetName("Asexual Reproduction")
            .SetDescription("These creatures reproduce by laying eggs.")
            .SetCategory(SpeciesTraitCategory.Body)
            .AddOpposite("sex")
            .Build());

        // Sex is taken by human, sheep, carnis, rabbit and duck; egg is taken only by peanut.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("sex")
            .SetName("Sexual Reproduction")
            .SetDescription("These creatures reproduce sexually.")
            .SetCategory(SpeciesTraitCategory.Body)
            .AddOpposite("egg")
            .AddOpposite("egg_low")
            .AddOpposite("egg_medium")
            .AddOpposite("egg_high")
            .Build());

        // The three egg-count traits each list the other two and sex but not egg, so an egg-count
        // trait and egg do not name each other.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("egg_low")
            .SetName("Low Egg Count")
            .SetDescription("These creatures lay very few eggs.")
            .SetCategory(SpeciesTraitCategory.Body)
            .AddOpposite("egg_medium")
            .AddOpposite("egg_high")
            .AddOpposite("sex")
            .Build());

        // Egg-count traits are Body category like egg and sex; no species in SpeciesLibrary takes
        // one.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("egg_medium")
            .SetName("Medium Egg Count")
            .SetDescription("These creatures lay a moderate number of eggs.")
            .SetCategory(SpeciesTraitCategory.Body)
            .AddOpposite("egg_low")
            .AddOpposite("egg_high")
            .AddOpposite("sex")
            .Build());

        // Same opposite pattern as egg_low and egg_medium, with itself left out.
        ArtifactManager.Instance.Register<SpeciesTraitArtifact>(new SpeciesTraitBuilder("egg_high")
            .SetName("High Egg Count")
            .SetDescription("These creatures lay a lot of eggs.")
            .SetCategory(SpeciesTraitCategory.Body)
            .AddOpposite("egg_low")
            .AddOpposite("egg_medium")
            .AddOpposite("sex")
            .Build());
    }
}
