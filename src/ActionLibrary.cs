/*
 * Static entry points that act on one tile or on the application. They can spawn an agent centred
 * in a cell, kill every agent or tree found on a tile, infect a tile's agents, quit, or open a web
 * page.
 */
using System.Collections.Generic;
using UnityEngine;
using MapGen;

public static class ActionLibrary
{
    public static void SpawnAgent(string agentId, Vector3Int cellPos)
    {
        var worldPos = MapBox.instance.tilemap.CellToWorld(cellPos);
        // CellToWorld gives the cell's corner. With unit-sized cells, the half offset centres the
        // agent: cell (3,4) on a grid at the origin spawns at (3.5, 4.5).
        worldPos += new Vector3(0.5f, 0.5f);
        InfiniteBox.Instance.Agents.Spawn(agentId, worldPos);
    }

    public static void QuitGame()
    {
        Application.Quit();
    }

    public static void OpenDiscord()
    {
        Application.OpenURL("https://discord.example/invite");
    }

    public static void KillAgents(Vector3Int cellPosition)
    {
        List<Agent> agents = InfiniteBox.Instance.Agents.GetAgentsByTile(cellPosition);
        foreach (var agent in agents)
        {
            agent.Die();
        }
    }

    public static void KillTrees(Vector3Int cellPosition)
    {
        var trees = InfiniteBox.Instance.Trees.GetTreesByTile(cellPosition);
        foreach (var tree in trees)
        {
            // The damage passed equals the tree's full max health.
            InfiniteBox.Instance.Trees.DamageTree(tree.CellPosition, tree.Artifact.maxHealth, tree);
        }
    }

    public static void GiveNecrosis(Vector3Int cellPosition)
    {
        var agents = InfiniteBox.Instance.Agents.GetAgentsByTile(cellPosition);
        foreach (var agent in agents)
        {
            agent.Infect("necrotic_plague");
        }
    }
}
