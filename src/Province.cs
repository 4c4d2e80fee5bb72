/*
 * A province is a set of claimed grid tiles with its own population, inventory and planners.
 * TickExpansion first makes sure a commander exists, then waits out a cooldown. After that it
 * picks the adjacent unclaimed tile whose biome has the highest total expansion cost and pays that
 * cost from the inventory. It then either claims the tile or hands it to a pioneer who founds a
 * split province. The center tile is the integer average of the claimed tiles. The helpers convert
 * between the nation grid and MapBox cells through world positions to place the campfire and find
 * free building spots.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Represents a geographic section of a Nation.
/// Contains its own local logistics, inventory, isolated amenities, and buildings.
/// Supports autonomous map expansion and splitting off new provinces.
/// </summary>
public class Province
{
    public int id;
    public string name;
    public Nation nation;
    public BuildingInstance campfire;

    /// <summary>
    /// Seconds to wait after a successful claim.
    /// </summary>
    private const float EXPANSION_COOLDOWN = 30f;
    private float expansionTimer = 0f;

    public bool IsAbandoned => population.Count == 0;
    /// <summary>
    /// Cells in nation-grid coordinates; expansion reads this set and GetCenterTile averages it.
    /// </summary>
    public HashSet<Vector3Int> claimedTiles = new HashSet<Vector3Int>();
    // --- PROVINCE INVENTORY ---
    public Inventory inventory { get; private set; } = new Inventory();

    public List<Agent> population = new List<Agent>();
    public CityPlanner cityPlanner;
    public ItemPlanner itemPlanner;

    public Province(int id, string name, Nation nation, Agent founder)
    {
        this.id = id;
        this.name = name;
        this.nation = nation;
        this.inventory = new Inventory();

        if (founder != null)
            population.Add(founder);

        cityPlanner = new CityPlanner(this);
        itemPlanner = new ItemPlanner(this);

        // A random start of 0–30 s staggers the first expansion across provinces.
        expansionTimer = Random.Range(0f, EXPANSION_COOLDOWN);
    }

    public void addAgent(Agent agent)
    {
        population.Add(agent);
    }

    public void removeAgent(Agent agent)
    {
        population.Remove(agent);
    }

    /// <summary>
    /// Autonomous growth tick: claims the best-value adjacent tile if its cost can be paid.
    /// </summary>
    public void TickExpansion(float dt)
    {
        // Runs on every tick, even during the cooldown.
        EnsureCommander(); // Ensure every province always has a functional commander

        // A claim waits out the cooldown since the last one.
        expansionTimer -= dt;
        // Failed attempts below don't reset the timer, so once it runs out the province retries
        // every tick until a claim is paid for.
        if (expansionTimer > 0f) return;

        // 1. Compile all unclaimed, directly adjacent cells
        var candidates = GetAdjacentTiles()
            .Where(cell => !claimedTiles.Contains(cell) && !NationGrid.Instance.IsClaimed(cell))
            .ToList();

        // There are no candidates when every neighbour is taken or when the province has no tiles.
        // Otherwise the candidate with the highest value wins, and ties go to the first in set
        // order.
        if (candidates.Count == 0) return;

        // 2. Choose the best-value cell
        Vector3Int bestCell = candidates.OrderByDescending(cell => EvaluateTileValue(cell)).First();

        // 3. Enforce resource expense consumption
        if (!ConsumeResourcesForExpansion(bestCell)) return;

        // 4. Fulfill expansion or frontier settlement
        expansionTimer = EXPANSION_COOLDOWN;
        // The cooldown restarts even when the claim becomes a split province.
        ClaimTile(bestCell);
    }

    private IEnumerable<Vector3Int> GetAdjacentTiles()
    {
        // The set removes neighbours shared by several claimed tiles; it still includes claimed
        // cells, which the caller filters out.
        HashSet<Vector3Int> set = new HashSet<Vector3Int>();
        foreach (var cell in claimedTiles)
        {
            Vector3Int[] neighbors = new[]
            {
                cell + Vector3Int.up,
                cell + Vector3Int.down,
                cell + Vector3Int.left,
                cell + Vector3Int.right
            };
            foreach (var n in neighbors) set.Add(n);
        }
        return set;
    }

    private float EvaluateTileValue(Vector3Int cell)
    {
        // The value is the sum of the biome's cost amounts: 3 wood plus 2 stone gives 5. A cell
        // with no biome scores 0.
        Vector3 worldPos = NationGrid.Instance.nationTilemap.GetCellCenterWorld(cell);
        var biome = MapGen.MapBox.instance.GetBiomeAtWorldPosition(worldPos);
        if (biome == null) return 0f;

        float totalCost = 0f;
        foreach (var cost in biome.expansionCosts)
        {
            totalCost += cost.amount;
        }
        return totalCost;
    }

    private bool ConsumeResourcesForExpansion(Vector3Int cell)
    {
        Vector3 worldPos = NationGrid.Instance.nationTilemap.GetCellCenterWorld(cell);
        var biome = MapGen.MapBox.instance.GetBiomeAtWorldPosition(worldPos);

        // Cells with no biome, or with no listed costs, can't be claimed.
        if (biome == null || biome.expansionCosts.Count == 0)
            return false;

        // Check resources
        foreach (var cost in biome.expansionCosts)
        {
            // Every cost is checked before anything is removed, so a shortfall in any resource
            // leaves the inventory untouched.
            var resource = ArtifactManager.Instance.Get<ItemArtifact>(cost.resourceId);
            if (resource == null || inventory.GetCount(resource) < cost.amount)
                return false;
        }

        // Consumption
        foreach (var cost in biome.expansionCosts)
        {
            var resource = ArtifactManager.Instance.Get<ItemArtifact>(cost.resourceId);
            if (resource != null)
                inventory.Remove(resource, cost.amount);
        }

        return true;
    }

    private void ClaimTile(Vector3Int cell)
    {
        // Sovereign isolation rules: spawn worker pioneer expeditions
        if (claimedTiles.Count >= 20 && population.Count > 0 && Random.value <= 0.20f)
        {
            Agent pioneer = population[Random.Range(0, population.Count)];
            if (pioneer != null)
            {
                // Pass the requested target cell directly to the manager to stamp the flag at the exact location
                Province newProv = InfiniteBox.Instance.Nations.CreateSplitProvince(this, pioneer, cell);
                // If the split returns null, the cell falls through to a normal claim.
                if (newProv != null)
                {
                    // Generate immediate city layout at the flagpole drop point
                    newProv.cityPlanner.GenerateCityLayout();
                    // After a split, the cell is not added to this province.
                    return;
                }
            }
        }

        // Default standard expansion
        claimedTiles.Add(cell);
        // The cell is recorded both in the local set and in the shared grid.
        NationGrid.Instance.ClaimTile(cell, this);
        cityPlanner.GenerateCityLayout();
    }

    public Vector3Int GetCenterTile()
    {
        // A province with no tiles reports the origin.
        if (claimedTiles.Count == 0) return Vector3Int.zero;

        int sumX = 0, sumY = 0;
        foreach (var t in claimedTiles)
        {
            sumX += t.x;
            sumY += t.y;
        }

        int count = claimedTiles.Count;
        // Integer division truncates toward zero: x values 1 and 2 average to 1; -1 and -2 give
        // -3/2 = -1.
        return new Vector3Int(sumX / count, sumY / count, 0);
    }

    public void SpawnCampfire(Vector3Int nationCell)
    {
        BuildingArtifact artifact = ArtifactManager.Instance.Get<BuildingArtifact>("campfire");
        if (artifact == null)
        {
            Debug.LogError("Campfire building Artifact not found!");
            return;
        }

        // Cleared first so a failed placement leaves no stale reference.
        campfire = null; // reset tracked reference

        Vector3 worldPos = NationGrid.Instance.nationTilemap.GetCellCenterWorld(nationCell);
        // Nation-grid and MapBox cells differ, so the conversion goes through the world position.
        Vector3Int mapBoxCell = MapGen.MapBox.instance.tilemap.WorldToCell(worldPos);

        if (InfiniteBox.Instance.Buildings.TryGetBuilding(mapBoxCell, out _))
        {
            Debug.LogWarning($"Cannot place campfire at MapBox cell {mapBoxCell}, tile already occupied.");
            return;
        }

        InfiniteBox.Instance.Buildings.SpawnBuilding(artifact, mapBoxCell, MapGen.MapBox.instance.tilemap);

        BuildingInstance newCampfire;
        // The spawned building is looked up again at the cell to get its instance.
        campfire = InfiniteBox.Instance.Buildings.TryGetBuilding(mapBoxCell, out newCampfire)
            ? newCampfire
            : null;
    }

    public Vector3 GetWorldCenter()
    {
        Vector3Int centerCell = GetCenterTile();
        return NationGrid.Instance.nationTilemap.GetCellCenterWorld(centerCell);
    }

    public Vector3 SnapToBuildable(Vector3 worldPos)
    {
        Vector3Int originCell = MapGen.MapBox.instance.tilemap.WorldToCell(worldPos);

        // Searches square rings of radius 0 to 6 around the origin, up to 13×13 = 169 cells. It
        // returns the center of the first cell without a building, or the original position if
        // none is free.
        for (int radius = 0; radius <= 6; radius++)
        {
            for (int dx = -radius; dx <= radius; dx++)
            {
                for (int dy = -radius; dy <= radius; dy++)
                {
                    // Skips interior cells, since smaller radii already checked them.
                    if (Mathf.Abs(dx) != radius && Mathf.Abs(dy) != radius) continue;
                    Vector3Int checkCell = originCell + new Vector3Int(dx, dy, 0);

                    if (!InfiniteBox.Instance.Buildings.TryGetBuilding(checkCell, out _))
                    {
                        return MapGen.MapBox.instance.tilemap.GetCellCenterWorld(checkCell);
                    }
                }
            }
        }

        return worldPos;
    }

    /// <summary>
    /// Ensures that this province always has a commander.
    /// If no commander exists, a random soldier is promoted.
    /// </summary>
    public void EnsureCommander()
    {
        // Promotion happens only when no commander is present.
        bool hasCommander = population.Any(a => a != null && a.profession != null && a.profession.id == "commander");
        if (hasCommander) return;

        var soldiers = population.Where(a => a != null && a.profession != null && a.profession.id == "soldier").ToList();
        if (soldiers.Count == 0) return;

        // Promote a random soldier to commander
        Agent commander = soldiers[Random.Range(0, soldiers.Count)];
        // The chosen soldier's profession is switched to commander.
        var commanderProfession = ArtifactManager.Instance.Get<ProfessionArtifact>("commander");
        commander.SetProfession(commanderProfession);
    }
}
