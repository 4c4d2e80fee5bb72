/*
 * Decides what a province builds and where. The constructor records the province's world center,
 * filters the buildings its species may build now, and lays out one construction order per such
 * building. After that, Tick replans every 30 seconds: it refreshes the center and the filter,
 * then PlanNewBuildings turns population, queued home requests and existing counts into new
 * orders. Every placement goes through FindBuildingPosition, which samples a ring around the
 * center inside the province's claimed tiles and snaps to the render tilemap, while IsSpotFree
 * keeps spots apart from queued orders and buildings.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering.Universal;
using UnityEngine.Tilemaps;

public sealed class CityPlanner
{
    public readonly Province province;

    /// <summary>
    /// Rebuilt on each collection: at most one artifact per allowed id, in the species' id order,
    /// and only ones affordable when collected.
    /// </summary>
    public readonly List<BuildingArtifact> availableBuildings = new();

    public IReadOnlyList<ConstructionOrder> Orders => constructionOrders;
    /// <summary>
    /// Grows through layout and planning and shrinks only through RemoveOrder; its whole count,
    /// including older orders, is what maxConcurrent caps.
    /// </summary>
    private readonly List<ConstructionOrder> constructionOrders = new();

    /// <summary>
    /// RequestHome keeps each agent in at most once; planning drains the whole queue whenever a
    /// home type is available.
    /// </summary>
    private readonly Queue<Agent> pendingHomeRequests = new();

    private const float BASE_SPACING = 4.5f;

    // fallback layout
    private const int POSITION_ATTEMPTS = 25;
    /// <summary>
    /// Positions handed out plus positions of existing buildings; spacing checks don't read it, but
    /// its count pushes the planning ring outward.
    /// </summary>
    private readonly List<Vector3> reservedSpots = new();
    private Vector3 center;

    public List<BuildingInstance> buildings = new();

    /// <summary>
    /// The center is set before Initialize because the initial layout samples positions around it.
    /// </summary>
    public CityPlanner(Province province)
    {
        this.province = province;
        center = province.GetWorldCenter();
        Initialize();
    }

    // =========================
    // LIFECYCLE
    // =========================

    private void Initialize()
    {
        CollectAvailableBuildings();
        GenerateCityLayout();
    }

    private const float PLAN_INTERVAL = 30f;
    /// <summary>
    /// Starts at zero, so the first Tick plans at once; a single large dt still runs only one pass.
    /// </summary>
    private float timer;

    public void Tick(float dt)
    {
        timer -= dt;
        if (timer > 0) return;

        timer = PLAN_INTERVAL;

        center = province.GetWorldCenter();
        CollectAvailableBuildings();
        PlanNewBuildings();
    }

    // =========================
    // COLLECTION
    // =========================

    void CollectAvailableBuildings()
    {
        // Without a nation or species the previous list stays as it was, since the clear below is
        // never reached.
        if (province?.nation?.species == null) return;

        Species species = province.nation.species;
        Era era = species.currentEra;

        availableBuildings.Clear();

        var all = ArtifactManager.Instance.GetAll<BuildingArtifact>().ToList();

        var allowed = species.Artifact.buildingIds;

        for (int i = 0; i < allowed.Count; i++)
        {
            string id = allowed[i];

            for (int j = 0; j < all.Count; j++)
            {
                var b = all[j];

                if (b.id != id) continue;

                if (!b.canBeBuilt) continue;
                if (b.era != era) continue;
                if (!CanAfford(b)) continue;

                availableBuildings.Add(b);
                // One match per allowed id; a repeated id in the allowed list would add the
                // building again.
                break;
            }
        }
    }

    /// <summary>
    /// True only when every cost resolves to a known item held in at least that amount; an unknown
    /// id makes the building unaffordable, and an empty cost list makes it affordable.
    /// </summary>
    bool CanAfford(BuildingArtifact building)
    {
        var inv = province.inventory;

        for (int i = 0; i < building.resourcesToBuild.Count; i++)
        {
            var cost = building.resourcesToBuild[i];
            var item = ArtifactManager.Instance.Get<ItemArtifact>(cost.id);

            if (item == null || inv.GetCount(item) < cost.amount)
                return false;
        }

        return true;
    }

    // =========================
    // PLANNING (REBALANCED)
    // =========================

    void PlanNewBuildings()
    {
        if (availableBuildings.Count == 0) return;

        int pop = province.population.Count;

        // Half the population, kept within 2..15: pop 3 gives 2, pop 10 gives 5, pop 40 gives 15.
        int maxConcurrent = Mathf.Clamp(pop / 2, 2, 15);

        // Counts built homes plus queued home orders, so existing housing lowers the demand below.
        int pendingHomes = buildings.Count(b => b.Artifact.category == BuildingCategory.Home)
                        + constructionOrders.Count(o => o.building.category == BuildingCategory.Home);

        int pendingProduction = buildings.Count(b => b.Artifact.category == BuildingCategory.Production)
                            + constructionOrders.Count(o => o.building.category == BuildingCategory.Production);

        // Only the first home type found is ever used, for requests and baseline growth alike.
        var home = availableBuildings.FirstOrDefault(b => b.category == BuildingCategory.Home);
        var productions = availableBuildings.Where(b => b.category == BuildingCategory.Production).ToList();
        var others = availableBuildings.Where(b => b.category != BuildingCategory.Home && b.category != BuildingCategory.Production).ToList();

        var candidates = new List<ConstructionOrder>();

        // 1. Fulfill Demands (Honor the Network's Request)
        while (pendingHomeRequests.Count > 0 && home != null)
        {
            // One home candidate per queued agent, added on top of the baseline homes below.
            candidates.Add(new ConstructionOrder
            {
                building = home,
                requester = pendingHomeRequests.Dequeue()
            });
        }

        // 2. Core Economy Support (Production)
        int desiredProd = Mathf.Max(1, pop / 4) - pendingProduction;
        // A quarter of the population, at least 1, minus production built or queued: pop 20 with 3
        // existing gives 2 random picks, possibly of the same type; a negative result adds none.
        for (int i = 0; i < desiredProd; i++)
        {
            if (productions.Count == 0) break;
            candidates.Add(new ConstructionOrder
            {
                building = productions[Random.Range(0, productions.Count)]
            });
        }

        // 3. Baseline Growth (Housing Backup)
        // Add housing if needed, even if production is missing. 
        // This ensures we don't just queue food buildings for a dead city.
        int desiredHomes = Mathf.Max(1, pop / 2) - pendingHomes;
        // Half the population, at least 1, minus homes built or queued: pop 20 with 4 homes adds
        // 6.
        for (int i = 0; i < desiredHomes; i++)
        {
            if (home == null) break;
            candidates.Add(new ConstructionOrder
            {
                building = home
            });
        }

        // 4. Diversity: Add 'Others'
        if (others.Count > 0)
        {
            // Add 1-2 random utility buildings
            int extras = Random.Range(1, 3);
            for (int i = 0; i < extras; i++)
            {
                candidates.Add(new ConstructionOrder
                {
                    building = others[Random.Range(0, others.Count)]
                });
            }
        }

        // 5. Execute (Prioritize Production -> Home -> Others)
        // Re-sorting ensures scarcity favors Production
        candidates = candidates.OrderByDescending(w => w.building.category == BuildingCategory.Production).ToList();

        // With 10 reserved spots the ring starts at 11 units; each placed order adds 0.5, so later
        // plans build further out.
        float ringRadius = 4f + reservedSpots.Count * 0.7f;
        // Candidates are sorted production first; the stable sort keeps requested homes ahead of
        // baseline homes, and those ahead of others.
        for (int i = 0; i < candidates.Count; i++)
        {
            // The cap includes orders from earlier plans, so a list that is already full places
            // nothing.
            if (constructionOrders.Count >= maxConcurrent)
            {
                // Home requests left without an order go back in the queue for the next plan.
                for (int j = i; j < candidates.Count; j++)
                    if (candidates[j].requester != null) RequestHome(candidates[j].requester);
                break;
            }

            var item = candidates[i];

            // Unaffordable candidates take no slot and don't grow the radius.
            if (!CanAfford(item.building)) continue;

            float spacing =
                item.building.category == BuildingCategory.Production
                    ? 6.5f
                    : BASE_SPACING;

            Vector3 pos = FindBuildingPosition(ringRadius, spacing);

            constructionOrders.Add(new ConstructionOrder
            {
                building = item.building,
                position = pos,
                requester = item.requester
            });

            ringRadius += 0.5f;
        }
    }

    // =========================
    // LAYOUT (FALLBACK ONLY)
    // =========================

    public void GenerateCityLayout()
    {
        reservedSpots.Clear();

        ReserveExistingBuildings();

        if (availableBuildings.Count == 0) return;

        float ringRadius = 3f;

        for (int i = 0; i < availableBuildings.Count; i++)
        {
            BuildingArtifact building = availableBuildings[i];

            Vector3 pos = FindBuildingPosition(ringRadius, BASE_SPACING);

            // Existing orders are kept, so each call appends a full new set.
            constructionOrders.Add(new ConstructionOrder
            {
                building = building,
                position = pos
            });

            // Radii step by 1.4 from 3: three buildings go at radii 3, 4.4 and 5.8.
            ringRadius += 1.4f;
        }
    }

    // =========================
    // RESERVATION
    // =========================
    void ReserveExistingBuildings()
    {
        foreach (BuildingInstance b in buildings)
        {
            if (b == null || b.gameObject == null) continue;
            reservedSpots.Add(b.gameObject.transform.position);
        }
    }

    public void RemoveOrder(ConstructionOrder order)
    {
        constructionOrders.Remove(order);
    }

    public void RequestHome(Agent agent)
    {
        if (!pendingHomeRequests.Contains(agent))
            pendingHomeRequests.Enqueue(agent);
    }

    // =========================
    // SPOT LOGIC
    // =========================

    bool IsSpotFree(Vector3 worldPos, float spacing)
    {
        var tilemap = MapGen.MapBox.instance.tilemap;

        var cell = tilemap.WorldToCell(worldPos);

        if (InfiniteBox.Instance.Buildings.TryGetBuilding(cell, out _))
            return false;

        for (int i = 0; i < constructionOrders.Count; i++)
        {
            // Only distances strictly below spacing block the spot; a spot exactly spacing away
            // counts as free.
            if (Vector3.Distance(constructionOrders[i].position, worldPos) < spacing)
                return false;
        }

        for (int i = 0; i < buildings.Count; i++)
        {
            if (buildings[i] == null) continue;

            if (Vector3.Distance(buildings[i].gameObject.transform.position, worldPos) < spacing)
                return false;
        }

        return true;
    }

    /// <summary>
    /// Tries random ring samples, then each claimed tile in list order, then the first claimed tile
    /// without checks; every returned position is added to reservedSpots.
    /// </summary>
    Vector3 FindBuildingPosition(float ringRadius, float spacing)
    {
        var tilemap = MapGen.MapBox.instance.tilemap; // render tilemap (pretty)
        var nation = NationGrid.Instance.nationTilemap; // logical tilemap

        // An empty claim list makes the final fallback throw.
        var claimed = province.claimedTiles.ToList();

        // ring sampling (ALWAYS snap to render grid)
        for (int attempt = 0; attempt < POSITION_ATTEMPTS; attempt++)
        {
            // The rounding below leaves multiples of 0.4 radians, about sixteen directions in all.
            float angle = Random.value * Mathf.PI * 2f;

            // snap direction in world space
            angle = Mathf.Round(angle / 0.4f) * 0.4f;

            Vector3 dir = new Vector3(Mathf.Cos(angle), Mathf.Sin(angle), 0f);

            Vector3 offset = dir * ringRadius;
            offset += Random.insideUnitSphere * 0.6f;

            Vector3 worldPos = center + offset;

            // map to logical grid
            var nationCell = nation.WorldToCell(worldPos);

            // Samples outside the province's claimed tiles still use up an attempt.
            if (!province.claimedTiles.Contains(nationCell))
                continue;

            // steal visual tile
            var renderCell = tilemap.WorldToCell(worldPos);
            Vector3 finalPos = tilemap.GetCellCenterWorld(renderCell);

            // free check
            if (!IsSpotFree(finalPos, spacing))
                continue;

            reservedSpots.Add(finalPos);
            return finalPos;
        }

        // brute-force fallback (instead of center fallback)
        for (int i = 0; i < claimed.Count; i++)
        {
            var nationCell = claimed[i];

            // get world pos from logical tile
            Vector3 nationWorldPos = nation.GetCellCenterWorld(nationCell);

            // find closest visual tile to that position
            var renderCell = tilemap.WorldToCell(nationWorldPos);
            Vector3 finalPos = tilemap.GetCellCenterWorld(renderCell);

            if (IsSpotFree(finalPos, spacing))
            {
                reservedSpots.Add(finalPos);
                return finalPos;
            }
        }

        // absolute fallback (guaranteed valid cell)
        Vector3 fallback = nation.GetCellCenterWorld(claimed[0]);
        // This position is a nation-grid center, not snapped to the render grid and not checked
        // for spacing.
        reservedSpots.Add(fallback);
        return fallback;
    }
}
