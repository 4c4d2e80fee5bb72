/*
 * Registers the six tabs, each with an id, display name, description and an icon loaded from
 * Resources by path; Resources.Load returns null when no asset is at the path, and SetIcon then
 * receives null.
 */
using UnityEngine;

public class TabLibrary : ArtifactLibrary
{
    public override int Priority => 50;
    public override void Register()
    {
        ArtifactManager.Instance.Register<TabArtifact>(new TabBuilder("main")
            .SetName("Main")
            .SetDescription("Main stuff")
            .SetIcon(Resources.Load<Sprite>("ui/tabs/Infinite"))
            .Build());

        // The spawning tab shows as Mobs and reuses the agents/human/human sprite that
        // human_species in SpeciesLibrary also uses as its icon.
        ArtifactManager.Instance.Register<TabArtifact>(new TabBuilder("spawning")
            .SetName("Mobs")
            .SetDescription("Spawn a bunch of goofy little things")
            .SetIcon(Resources.Load<Sprite>("agents/human/human"))
            .Build());

        ArtifactManager.Instance.Register<TabArtifact>(new TabBuilder("landscaping")
            .SetName("Landscaping")
            .SetDescription("UwU i'll write the description for this later")
            .SetIcon(Resources.Load<Sprite>("ui/tabs/landscaping"))
            .Build());

        ArtifactManager.Instance.Register<TabArtifact>(new TabBuilder("nations")
            .SetName("Nations")
            .SetDescription("Everything to do with Nations is here")
            .SetIcon(Resources.Load<Sprite>("ui/tabs/Nations"))
            .Build());

        ArtifactManager.Instance.Register<TabArtifact>(new TabBuilder("disasters")
            .SetName("Disasters")
            .SetDescription("Some weapons to play with")
            .SetIcon(Resources.Load<Sprite>("ui/tabs/Disasters"))
            .Build());

        ArtifactManager.Instance.Register<TabArtifact>(new TabBuilder("space")
            .SetName("Space")
            .SetDescription("Venture out into the unknown")
            .SetIcon(Resources.Load<Sprite>("ui/tabs/Space"))
            .Build());
    }
}
