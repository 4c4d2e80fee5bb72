/*
 * Plain data for one nation, with war lookups against the global active-war list and a center
 * averaged over its claimed tiles.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Nation
{
    public int id;
    public string name;
    public Color color;
    public Agent leader;
    public List<Province> provinces = new List<Province>();
    public Species species;

    public Nation(int id, string name, Agent leader, Color color)
    {
        this.id = id;
        this.name = name;
        this.leader = leader;
        this.color = color;
        // The species follows the leader, so a leaderless nation has none.
        this.species = leader != null ? leader.species : null;
    }

    public bool IsAtWarWith(Nation target)
    {
        // Symmetric: true when the two nations sit on opposite sides of any active war.
        return InfiniteBox.Instance.Nations.activeWars.Any(war =>
            (war.attackers.Contains(this) && war.defenders.Contains(target)) ||
            (war.defenders.Contains(this) && war.attackers.Contains(target))
        );
    }

    public Vector3 GetCenterWorldPosition()
    {
        if (provinces.Count == 0)
            return Vector3.zero;

        Vector3 sum = Vector3.zero;
        int count = 0;

        foreach (var province in provinces)
        {
            foreach (var tile in province.claimedTiles)
            {
                Vector3 world = NationGrid.Instance.nationTilemap.GetCellCenterWorld(tile);
                sum += world;
                count++;
            }
        }

        // Having no provinces or no tiles both yield the world origin.
        if (count == 0) return Vector3.zero;

        // Averages over tiles rather than provinces, so bigger provinces weigh more: tile centers
        // (0,0) and (2,0) give (1,0), and a tile listed in two provinces counts twice.
        return sum / count;
    }

}
