#if MODDING_ENABLED
using UnityEngine;

public class ItemLibrary : ArtifactLibrary
{
    public override int Priority => 60;

    public override void Register()
    {
        // sample item registration
        ArtifactManager.Instance.Register(new ItemBuilder("wood")
            .SetName("Wood")
            .SetDescription("Who and what doesn't need Wood?")
            .SetType(ItemType.Resource)
            .SetIcon(Resources.Load<Sprite>("items/wood"))
            .SetStat("burn_time", 5)
            .Build());

        ArtifactManager.Instance.Register(new ItemBuilder("gold")
            .SetName("Gold")
            .SetDescription("Money Money Money")
            .SetType(ItemType.Currency)
            .SetIcon(Resources.Load<Sprite>("items/gold"))
            .Build());

        ArtifactManager.Instance.Register(new ItemBuilder("iron")
            .SetName("Iron")
            .SetDescription("Common resource.")
            .SetType(ItemType.Resource)
            .SetIcon(Resources.Load<Sprite>("items/iron"))
            .Build());

        ArtifactManager.Instance.Register(new ItemBuilder("copper")
            .SetName("Copper")
            .SetDescription("Common resource.")
            .SetType(ItemType.Resource)
            .SetIcon(Resources.Load<Sprite>("items/copper"))
            .Build());
        
        ArtifactManager.Instance.Register(new ItemBuilder("axe")
            .SetName("Axe")
            .SetType(ItemType.Weapon)
            .SetRecipe(new ItemRecipe
            {
                resultItem = "axe",
                resultAmount = 1,
                ingredients = new System.Collections.Generic.List<ItemCost>
                {
                    new ItemCost { id = "wood", amount = 5 }
                },
                requiredBuilding = "stonefactory"
            })
            .Build());
    }
}
#endif
