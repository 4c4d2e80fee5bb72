/*
 * Registers the size artifacts that others name by id, each with an adult and a child size; Spawn
 * looks up an agent's size by its sizeid, and TreeLibrary names tree_default and small_size.
 */
using UnityEngine;

public class SizeLibrary : ArtifactLibrary
{
    public override int Priority => 10;
    public override void Register()
    {
        // Human-size adults
        ArtifactManager.Instance.Register<SizeArtifact>(new SizeBuilder("human_size")
            .SetAdultSize(4)
            .SetChildSize(2)
            .Build());

        // Minimal agents
        ArtifactManager.Instance.Register<SizeArtifact>(new SizeBuilder("minimal_size")
            .SetAdultSize(1)
            .SetChildSize(1)
            .Build());

        // Small agents
        ArtifactManager.Instance.Register<SizeArtifact>(new SizeBuilder("small_size")
            .SetAdultSize(2)
            .SetChildSize(1)
            .Build());

        // Used by the whip and whirly trees in TreeLibrary.
        ArtifactManager.Instance.Register<SizeArtifact>(new SizeBuilder("tree_default")
            .SetAdultSize(3)
            .SetChildSize(5)
            .Build());

        ArtifactManager.Instance.Register<SizeArtifact>(new SizeBuilder("krummple")
            .SetAdultSize(999)
            .SetChildSize(999)
            .Build());
    }
}
