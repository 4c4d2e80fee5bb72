#if MODDING_ENABLED
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using TMPro;
using MapGen;

public class GodpowerLibrary : ArtifactLibrary
{
    public override int Priority => 5;

    public override void Register()
    {
        //Godpower that spawns humans
        ArtifactManager.Instance.Register(new GodpowerBuilder("godpower_human")
            .SetName("Summon Human")
            .SetAction((pos, tile, power) =>
            {
                ActionLibrary.SpawnAgent("human", pos);
            })
            .Build());
        //Godpower that spawns peanuts
        ArtifactManager.Instance.Register(new GodpowerBuilder("godpower_peanut")
            .SetName("Summon Peanut")
            .SetAction((pos, tile, power) =>
            {
                ActionLibrary.SpawnAgent("peanut", pos);
            })
            .Build());
        //Godpower that spawns sheep
        ArtifactManager.Instance.Register(new GodpowerBuilder("godpower_sheep")
            .SetName("Summon Sheep")
            .SetAction((pos, tile, power) =>
            {
                ActionLibrary.SpawnAgent("sheep", pos);
            })
            .Build());
        //Godpower that kills agents at the brush position
        ArtifactManager.Instance.Register(new GodpowerBuilder("godpower_kill_agents")
            .SetName("Mob Eraser")
            .SetBrushBased(true)
            .SetInterval(0.1f)
            .SetAction((pos, tile, power) =>
            {
                ActionLibrary.KillAgents(pos);
            })
            .Build());
        //Godpower that kills trees based on a pos value
        ArtifactManager.Instance.Register(new GodpowerBuilder("godpower_kill_trees")
            .SetName("Tree Eraser")
            .SetBrushBased(true)
            .SetInterval(0.1f)
            .SetAction((pos, tile, power) =>
            {
                ActionLibrary.KillTrees(pos);
            })
            .Build());

        ArtifactManager.Instance.Register(new GodpowerBuilder("godpower_give_necrosis")
            .SetName("Give Necrosis")
            .SetBrushBased(true)
            .SetInterval(0.1f)
            .SetAction((pos, tile, power) =>
            {
                ActionLibrary.GiveNecrosis(pos);
            })
            .Build());

        //Godpower that spawns Chonk
        ArtifactManager.Instance.Register(new GodpowerBuilder("godpower_chunkyjesus")
            .SetName("Summon Chonk")
            .SetAction((pos, tile, power) =>
            {
                ActionLibrary.SpawnAgent("chunkyjesus", pos);
            })
            .Build());

        //Godpower that spawns rabbits
        ArtifactManager.Instance.Register(new GodpowerBuilder("godpower_rabbit")
            .SetName("Summon Rabbit")
            .SetAction((pos, tile, power) =>
            {
                ActionLibrary.SpawnAgent("rabbit", pos);
            })
            .Build());

        //Godpower that spawns Carnis Sancire
        ArtifactManager.Instance.Register(new GodpowerBuilder("godpower_carnis")
            .SetName("Summon Carnis Sancire")
            .SetAction((pos, tile, power) =>
            {
                ActionLibrary.SpawnAgent("carnis", pos);
            })
            .Build());

        //Godpower that spawns ducks
        ArtifactManager.Instance.Register(new GodpowerBuilder("godpower_duck")
            .SetName("Summon Duck")
            .SetAction((pos, tile, power) =>
            {
                ActionLibrary.SpawnAgent("duck", pos);
            })
            .Build());
        
        ArtifactManager.Instance.Register(new GodpowerBuilder("godpower_whisper_of_war")
            .SetName("Whisper of War")
            .SetBrushBased(false)
            .SetAction((pos, tile, power) =>
            {
                if (NationGrid.Instance == null) return;

                // Convert tile pos to world center
                pos.z = 0;
                Nation selectedNation = null;
                Vector3 worldPos = MapBox.instance.tilemap.CellToWorld(pos) + new Vector3(0.5f, 0.5f);
                Vector3Int nationCell = NationGrid.Instance.WorldToNationCell(worldPos);

                // Get nation at that cell
                selectedNation = NationGrid.Instance.GetNationAtCell(nationCell);

                // First click: select a nation
                if (pendingAttacker == null)
                {
                    pendingAttacker = selectedNation;
                    return;
                }

                // Second click: select another nation
                Nation attacker = pendingAttacker;
                Nation defender = selectedNation;

                // Can't declare war on yourself, or on no nation
                if (attacker == defender || defender == null)
                {
                    pendingAttacker = null;
                    return;
                }

                // Declare the war through the nations manager
                InfiniteBox.Instance.Nations.DeclareWar(attacker, defender);
                pendingAttacker = null;


            })
            .Build());
    }

    private static Nation pendingAttacker;
}
#endif
