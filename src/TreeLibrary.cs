/*
 * Registers the tree types, each with health, a sprite loaded from Resources, a big-sprite flag, a
 * size id and optionally resources such as wood with an amount. Sizes are named by id string, so
 * tree_default and small_size must be registered in SizeLibrary under those ids.
 */
using UnityEngine;

public class TreeLibrary : ArtifactLibrary
{
    public override int Priority => 55;
    public override void Register()
    {
        // Whip and whirly are the only trees that yield resources, 15 wood each, and the only ones
        // on tree_default; they differ only in health and sprite.
        ArtifactManager.Instance.Register<TreeArtifact>(new TreeBuilder("whip")
            .SetHealth(60)
            .SetSprite(Resources.Load<Sprite>("trees/whip"))
            .SetBigSprite(false)
            .SetSizeID("tree_default")
            .AddResource("wood", 15)
            .Build());

        ArtifactManager.Instance.Register<TreeArtifact>(new TreeBuilder("whirly")
            .SetHealth(80)
            .SetSprite(Resources.Load<Sprite>("trees/whirly"))
            .SetBigSprite(false)
            .SetSizeID("tree_default")
            .AddResource("wood", 15)
            .Build());

        // The four cacti are alike but for their sprite: health 5, big sprite on, small_size, no
        // resources.
        ArtifactManager.Instance.Register<TreeArtifact>(new TreeBuilder("cacti1")
            .SetHealth(5)
            .SetSprite(Resources.Load<Sprite>("trees/cacti1"))
            .SetBigSprite(true)
            .SetSizeID("small_size")
            .Build());

        ArtifactManager.Instance.Register<TreeArtifact>(new TreeBuilder("cacti2")
            .SetHealth(5)
            .SetSprite(Resources.Load<Sprite>("trees/cacti2"))
            .SetBigSprite(true)
            .SetSizeID("small_size")
            .Build());

        ArtifactManager.Instance.Register<TreeArtifact>(new TreeBuilder("cacti3")
            .SetHealth(5)
            .SetSprite(Resources.Load<Sprite>("trees/cacti3"))
            .SetBigSprite(true)
            .SetSizeID("small_size")
            .Build());

        ArtifactManager.Instance.Register<TreeArtifact>(new TreeBuilder("cacti4")
            .SetHealth(5)
            .SetSprite(Resources.Load<Sprite>("trees/cacti4"))
            .SetBigSprite(true)
            .SetSizeID("small_size")
            .Build());

        // The petree pair match the cacti except that the big-sprite flag is off.
        ArtifactManager.Instance.Register<TreeArtifact>(new TreeBuilder("petree1")
            .SetHealth(5)
            .SetSprite(Resources.Load<Sprite>("trees/petree1"))
            .SetBigSprite(false)
            .SetSizeID("small_size")
            .Build());

        ArtifactManager.Instance.Register<TreeArtifact>(new TreeBuilder("petree2")
            .SetHealth(5)
            .SetSprite(Resources.Load<Sprite>("trees/petree2"))
            .SetBigSprite(false)
            .SetSizeID("small_size")
            .Build());
    }
}
