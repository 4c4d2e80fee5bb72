/*
 * Shows one province: its name, owning nation, population, claimed tile count, a structures line,
 * and a grid of inventory icons with tooltips. SetProvince stores the province and sets a flag,
 * and LateUpdate turns that flag into at most one Refresh per frame. The inventory grid is
 * destroyed and rebuilt on every refresh. A static Instance lets other windows, such as the nation
 * window, hand a province to whichever ProvinceWindow woke last.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ProvinceWindow : MonoBehaviour
{
    [Header("Main Province Details")]
    public TMP_Text provinceName;
    public TMP_Text nationNameText;
    public TMP_Text populationCountText;
    public TMP_Text claimedTilesText;
    public TMP_Text structuresStatusText;

    private Province currentProvince;
    private bool refreshQueued;

    /// <summary>
    /// Assigned in Awake; NationWindow checks it for null before calling SetProvince.
    /// </summary>
    public static ProvinceWindow Instance { get; private set; }

    [Header("Inventory Panel")]
    public RectTransform inventoryPanel;
    public Vector2 itemIconSize = new Vector2(32, 32);
    public int itemsPerRow = 6;
    public TMP_FontAsset defaultFont;

    private readonly List<GameObject> spawnedInventoryIcons = new List<GameObject>();
    
    void Awake()
    {
        Instance = this;
    }

    public void SetProvince(Province province)
    {
        currentProvince = province;
        refreshQueued = true;
    }

    void LateUpdate()
    {
        if (!refreshQueued) return;
        refreshQueued = false;
        Refresh();
    }

    private void Refresh()
    {
        if (currentProvince == null) return;

        // --- BASIC DETAILS ---
        provinceName.text = currentProvince.name ?? "Wilderness Outpost";
        nationNameText.text = currentProvince.nation != null
            ? currentProvince.nation.name
            : "Unclaimed";

        // A missing population or tile list reads as 0 instead of failing.
        populationCountText.text = currentProvince.population != null
            ? currentProvince.population.Count.ToString()
            : "0";

        claimedTilesText.text = currentProvince.claimedTiles != null
            ? currentProvince.claimedTiles.Count.ToString()
            : "0";

        // --- STRUCTURE OVERVIEW ---
        if (structuresStatusText != null)
        {
            // Get Building count
            int buildingsCount = currentProvince.cityPlanner?.buildings?.Count ?? 0;
            // A missing planner, buildings list or orders list each count as 0; with 3 buildings
            // and 2 orders, the line ends "| Buildings: 3 (2 Planned)".
            int queueCount = currentProvince.cityPlanner?.Orders?.Count ?? 0;
            
            // Check Campfire status
            string campStatus = (currentProvince.campfire != null) 
                ? "Campfire Active" 
                : "No Campfire";

            structuresStatusText.text = $"{campStatus} | Buildings: {buildingsCount} ({queueCount} Planned)";
        }

        // --- INVENTORY PANEL ---
        RefreshInventory();
    }
    private void RefreshInventory()
    {
        // 1. Cleanup old icons
        foreach (var icon in spawnedInventoryIcons)
        {
            // Destroy takes effect at the end of the frame; clearing the list keeps the next pass
            // from touching these objects again.
            Destroy(icon);
        }
        spawnedInventoryIcons.Clear();

        // This return comes after the cleanup, so an empty or missing inventory leaves the panel
        // empty.
        if (currentProvince?.inventory?.Items == null || inventoryPanel == null)
            return;

        // Only items with an icon advance index, so skipped items leave no hole in the grid.
        int index = 0;
        foreach (var pair in currentProvince.inventory.Items)
        {
            var item = pair.Key;
            int count = pair.Value;

            if (item?.icon == null) continue;

            // Spawn Icon GameObject
            var iconGO = new GameObject(item.displayName ?? "Item");
            iconGO.transform.SetParent(inventoryPanel, false);
            spawnedInventoryIcons.Add(iconGO);

            var rt = iconGO.AddComponent<RectTransform>();
            rt.sizeDelta = itemIconSize;

            // Set Grid Position
            int row = index % itemsPerRow;
            int col = index / itemsPerRow;
            // row is the slot within a line and col is the line; with 6 per row and 32-pixel
            // icons, index 13 gives row 1, col 2 and a position of (32, -64) from the top-left
            // anchor.
            rt.anchorMin = new Vector2(0, 1);
            rt.anchorMax = new Vector2(0, 1);
            rt.pivot = new Vector2(0, 1);
            rt.anchoredPosition = new Vector2(row * itemIconSize.x, -col * itemIconSize.y);

            // Add Graphic & Text Count
            var image = iconGO.AddComponent<Image>();
            image.sprite = item.icon;
            image.raycastTarget = true;

            var countGO = new GameObject("Count");
            countGO.transform.SetParent(iconGO.transform, false);
            var countRT = countGO.AddComponent<RectTransform>();
            // The count label fills the icon, so bottom-right alignment lands the number in its
            // corner; counts of 1 or less show no number.
            countRT.anchorMin = Vector2.zero;
            countRT.anchorMax = Vector2.one;
            countRT.offsetMin = Vector2.zero;
            countRT.offsetMax = Vector2.zero;

            var text = countGO.AddComponent<TextMeshProUGUI>();
            text.font = defaultFont;
            text.text = count > 1 ? count.ToString() : "";
            text.fontSize = 14;
            text.alignment = TextAlignmentOptions.BottomRight;
            text.color = Color.white;
            text.enableAutoSizing = true;
            // The label ignores raycasts, so pointer hits reach the icon image and its tooltip.
            text.raycastTarget = false;

            // Tooltip Integration
            var tooltipTarget = iconGO.AddComponent<SpecialTooltipTarget>();
            tooltipTarget.title = item.displayName ?? "Item";
            tooltipTarget.fieldNames = new List<string> { "Description", "Type", "Amount" };
            tooltipTarget.fieldValues = new List<string>
            {
                item?.description ?? "",
                item?.type.ToString() ?? "Unknown",
                count.ToString()
            };

            // Stat mapping for items
            if (item?.stats?.values != null)
            {
                // Each stat adds exactly one name and one value, which keeps both lists in step; a
                // null stat shows N/A, and float stats show one decimal place, so 1.26 becomes
                // 1.3.
                foreach (var stat in item.stats.values)
                {
                    tooltipTarget.fieldNames.Add(stat?.name ?? "Stat");
                    switch (stat?.type)
                    {
                        case StatType.Int: tooltipTarget.fieldValues.Add(stat.intValue.ToString()); break;
                        case StatType.Float: tooltipTarget.fieldValues.Add(stat.floatValue.ToString("F1")); break;
                        case StatType.String: tooltipTarget.fieldValues.Add(stat.stringValue ?? ""); break;
                        default: tooltipTarget.fieldValues.Add("N/A"); break;
                    }
                }
            }

            iconGO.AddComponent<UIHoverTooltip>();
            index++;
        }
    }
}
