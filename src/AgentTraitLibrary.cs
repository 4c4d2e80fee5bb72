/*
 * Registers one agent trait, megahealth, as an AgentTraitArtifact. It has a name, icon,
 * description, the Body category and a health stat of 10000, at priority 20, the lowest here.
 */
using UnityEngine;

public class AgentTraitLibrary : ArtifactLibrary
{
    public override int Priority => 20;

    public override void Register()
    {
        var ATManager = ArtifactManager.Instance;

        ATManager.Register<AgentTraitArtifact>(new AgentTraitBuilder("megahealth")
            .SetName("Mega Health")
            .SetIcon(Resources.Load<Sprite>("traits/bigboi"))
            .SetDescription("These guys are big bois.")
            .SetCategory(AgentTraitCategory.Body)
            .SetStat("health", 10000)
            .Build()
        );
    }
}
