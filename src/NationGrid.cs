/*
 * Records which province owns each cell of a nation tilemap and paints claimed cells with a
 * half-transparent nation color. All cell keys have z set to 0. Each frame while the grid is
 * shown, the pointer is tested against the tilemap's collider. When it lands on a claimed cell,
 * every claimed tile of that cell's nation is brightened and a tooltip is shown, and a left click
 * with no active godpower opens the nation window. Original colors are saved before brightening so
 * ClearHoveredNation can restore them. Clearing runs when the pointer leaves the map, moves over
 * UI, or rendering is turned off. ClaimTile and UnclaimTile keep tileData and each province's
 * claimedTiles list in step.
 */
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Tilemaps;

public class NationGrid : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake with no check for an existing instance, so the last one to wake wins.
    /// </summary>
    public static NationGrid Instance;
    public Tilemap nationTilemap;
    public TileBase nomanslandTile;        // tile to paint over unclaimed land
    public bool renderGrid = true;
    private TilemapRenderer tilemapRenderer;

    /// <summary>
    /// Ownership map from a cell to its province data. A key being present is what counts as
    /// claimed for IsClaimed, GetNationAtCell and hover lookups.
    /// </summary>
    private Dictionary<Vector3Int, NationTileData> tileData = new();
    /// <summary>
    /// Colors captured before hover brightening. A cell is added only once per hover, so a cell
    /// listed twice keeps its true original rather than an already brightened color.
    /// </summary>
    private Dictionary<Vector3Int, Color> hoveredOriginalColors = new();
    private Nation hoveredNation;
    /// <summary>
    /// Lets ClearHoveredNation skip the restore loop when nothing is highlighted.
    /// </summary>
    private bool hasHoveredNation;
    /// <summary>
    /// Set only when this component opened the tooltip, so clearing hides the tooltip only if this
    /// component owns it.
    /// </summary>
    private bool isShowingGridTooltip;

    void Awake()
    {
        Instance = this;
        tilemapRenderer = nationTilemap.GetComponent<TilemapRenderer>();
        UpdateRendering();
    }

    void Update()
    {
        if (!renderGrid)
        {
            ClearHoveredNation();
            return;
        }

        HandleNationHover();
    }

    /// <summary>
    /// Runs in the editor when inspector values change, so toggling renderGrid takes effect at
    /// once. The early return covers an unassigned tilemap.
    /// </summary>
    private void OnValidate()
    {
        if (!nationTilemap)
            return;

        if (!tilemapRenderer)
            tilemapRenderer = nationTilemap.GetComponent<TilemapRenderer>();

        UpdateRendering();
    }

    public void UpdateRendering()
    {
        if (tilemapRenderer)
            tilemapRenderer.enabled = renderGrid;

        if (!renderGrid)
            ClearHoveredNation();
    }

    private void HandleNationHover()
    {
        bool overUI = EventSystem.current != null && EventSystem.current.IsPointerOverGameObject();
        if (overUI)
        {
            ClearHoveredNation();
            return;
        }

        Camera cam = Camera.main;
        if (cam == null)
            return;

        Vector3 mousePos = cam.ScreenToWorldPoint(Input.mousePosition);
        // ScreenToWorldPoint keeps the camera's z. Zeroing it puts the point on the 2D plane where
        // the colliders are.
        mousePos.z = 0f;

        Collider2D hit = Physics2D.OverlapPoint(mousePos);
        // Accepts only a hit whose collider belongs to the nation tilemap's own GameObject. Any
        // other collider returned at this point clears the hover.
        if (hit == null || hit.GetComponent<TilemapCollider2D>() == null || hit.gameObject != nationTilemap.gameObject)
        {
            ClearHoveredNation();
            return;
        }

        Vector3Int cell = nationTilemap.WorldToCell(mousePos);
        cell.z = 0;

        if (!tileData.TryGetValue(cell, out var data))
        {
            ClearHoveredNation();
            return;
        }

        Nation nation = data.province.nation;
        // The highlight is rebuilt only when the hovered nation changes. While the pointer stays
        // over one nation, colors are not multiplied again, so brightness does not build up frame
        // after frame.
        if (hoveredNation != nation)
        {
            ClearHoveredNation();
            hoveredNation = nation;
            hasHoveredNation = true;

            foreach (var province in nation.provinces)
            {
                foreach (Vector3Int claimed in province.claimedTiles)
                {
                    Vector3Int hoverCell = claimed;
                    hoverCell.z = 0;
                    if (nationTilemap.HasTile(hoverCell))
                    {
                        Color original = nationTilemap.GetColor(hoverCell);
                        if (!hoveredOriginalColors.ContainsKey(hoverCell))
                            hoveredOriginalColors.Add(hoverCell, original);

                        // Color multiplication scales alpha too, so alpha is put back afterwards.
                        // A painted (0.4, 0.2, 0.6, 0.5) becomes (0.54, 0.27, 0.81, 0.5).
                        Color brighter = original * 1.35f;
                        brighter.a = original.a;
                        nationTilemap.SetColor(hoverCell, brighter);
                    }
                }
            }
        }

        // The tooltip is rebuilt every frame during a hover, so the totals track current province
        // populations.
        if (Tooltips.Instance != null)
        {
            List<string> labels = new List<string>
            {
                "Founder",
                "Species",
                "Provinces",
                "Population"
            };
            int totalPopulation = 0;
            foreach (Province province in nation.provinces)
                totalPopulation += province.population.Count;

            List<string> values = new List<string>
            {
                nation.leader != null ? nation.leader.agentName : "None",
                nation.species != null ? nation.species.Artifact.displayName : "Unknown",
                nation.provinces.Count.ToString(),
                totalPopulation.ToString()
            };

            isShowingGridTooltip = true;
            Tooltips.Instance.ShowSpecialTooltip(nation.name, labels, values, gameObject);
        }

        // Skipped while a godpower is selected, so a click that casts a godpower does not also
        // open the window.
        if (Input.GetMouseButtonDown(0) && GodpowersManager.Instance._activeGodpower == null)
        {
            Windows.Instance.Show("nation");
            NationWindow.Instance.SetNation(nation);
        }
    }

    private void ClearHoveredNation()
    {
        if (hasHoveredNation)
        {
            foreach (KeyValuePair<Vector3Int, Color> original in hoveredOriginalColors)
            {
                // Cells unclaimed during the hover have had their tile set to null and are
                // skipped.
                if (nationTilemap.HasTile(original.Key))
                    nationTilemap.SetColor(original.Key, original.Value);
            }

            hoveredOriginalColors.Clear();
            hoveredNation = null;
            hasHoveredNation = false;
        }

        if (isShowingGridTooltip && Tooltips.Instance != null)
        {
            Tooltips.Instance.HideTooltip(gameObject);
            isShowingGridTooltip = false;
        }
    }

    public Vector3Int WorldToNationCell(Vector3 worldPos)
    {
        return nationTilemap.WorldToCell(worldPos);
    }

    public Nation GetNationAtCell(Vector3Int cell)
    {
        // Flattening z lets a caller pass any z. The method returns null for unclaimed cells or
        // entries without a province.
        cell.z = 0;
        if (tileData.TryGetValue(cell, out NationTileData tile) && tile != null && tile.province != null)
            return tile.province.nation;
        return null;
    }

    public bool IsClaimed(Vector3Int cell)
    {
        cell.z = 0;
        return tileData.ContainsKey(cell);
    }

    /// <summary>
    /// Claims a single grid cell for the given province.
    /// </summary>
    public void ClaimTile(Vector3Int cell, Province province)
    {
        cell.z = 0;
        // Duplicate claims are ignored, so a cell stays with the first province that claimed it
        // until UnclaimTile runs.
        if (tileData.ContainsKey(cell))
            return; // already owned

        tileData[cell] = new NationTileData { province = province };
        // The province's claimedTiles list mirrors tileData, and hover highlighting walks this
        // list.
        province.claimedTiles.Add(cell);

        if (!nationTilemap.HasTile(cell))
            nationTilemap.SetTile(cell, nomanslandTile); // initially paint neutral tile

        // Tint the tile with nation color
        PaintTile(cell, province.nation.color);
    }

    /// <summary>
    /// Removes a grid cell claim (e.g. war, loss of land)
    /// </summary>
    public void UnclaimTile(Vector3Int cell)
    {
        cell.z = 0;
        if (!tileData.ContainsKey(cell))
            return;

        // The cell is taken off the owning province's list before the dictionary entry is dropped.
        // The tile is then removed entirely, so the cell stops rendering and no longer reacts to
        // hover.
        tileData[cell].province.claimedTiles.Remove(cell);
        tileData.Remove(cell);
        nationTilemap.SetTile(cell, null); // remove tint
    }

    /// <summary>
    /// Paints a claimed tile with the nation's color.
    /// </summary>
    public void PaintTile(Vector3Int cell, Color nationColor)
    {
        // PaintTile does not check ownership, so it can tint any cell. The tint's alpha is fixed
        // at 0.5 whatever alpha the nation color has.
        cell.z = 0;

        // ensure there is a tile to tint (use neutral if not yet set)
        if (!nationTilemap.HasTile(cell))
            nationTilemap.SetTile(cell, nomanslandTile);

        // Paint with a semi-transparent version of nation color
        Color tinted = new Color(nationColor.r, nationColor.g, nationColor.b, 0.5f);
        nationTilemap.SetColor(cell, tinted);
    }
}
