/*
 * Shows one nation: its name, banner color, species, leader, province count, summed population,
 * war status, and a grid of province buttons. SetNation only stores the nation and sets a flag,
 * and LateUpdate runs one Refresh per frame when the flag is up. Each province button carries a
 * tooltip. When clicked, it closes this window, opens the province window and hands that window
 * its province. A static Instance points to the last NationWindow that ran Awake.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class NationWindow : MonoBehaviour
{
    [Header("Main Nation Details")]
    public TMP_Text nationName;
    public Image nationColorBanner;
    public TMP_Text primarySpeciesText;
    public TMP_Text leaderNameText;
    public TMP_Text totalProvincesText;
    public TMP_Text totalPopulationText;
    public TMP_Text warStatusText;

    [Header("Provinces List")]
    public RectTransform provincePanel;
    public GameObject provinceButtonPrefab;
    public Vector2 buttonSize = new Vector2(40, 40);
    public int itemsPerRow = 5;
    public float spacing = 6f;
    public TMP_FontAsset defaultFont;

    private readonly List<GameObject> spawnedProvinceButtons = new List<GameObject>();
    private Nation currentNation;
    private bool refreshQueued;
    
    /// <summary>
    /// Assigned in Awake; with several windows, the last one to wake wins.
    /// </summary>
    public static NationWindow Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }

    public void SetNation(Nation nation)
    {
        currentNation = nation;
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
        if (currentNation == null) return;

        // --- BASIC DETAILS ---
        nationName.text = currentNation.name ?? "Independent Tribe";
        
        if (nationColorBanner != null)
        {
            nationColorBanner.color = currentNation.color;
        }

        primarySpeciesText.text = currentNation.species?.Artifact?.displayName ?? "None";
        leaderNameText.text = currentNation.leader != null ? currentNation.leader.agentName : "No Ruler";
        // Refresh expects a non-null provinces list here.
        totalProvincesText.text = currentNation.provinces.Count.ToString();

        // Calculate total population by iterating all provinces in this nation
        int sumPopulation = 0;
        // Null provinces and provinces without a population list add nothing; two provinces with 3
        // and 4 members give 7.
        foreach (var prov in currentNation.provinces)
        {
            if (prov?.population != null)
            {
                sumPopulation += prov.population.Count;
            }
        }
        totalPopulationText.text = sumPopulation.ToString();

        // --- WAR STATUS ---
        RefreshWarStatus();

        // --- PROVINCE LIST ---
        RefreshProvinceContainer();
    }

    private void RefreshWarStatus()
    {
        if (warStatusText == null) return;

        // The status is Peace unless some active war lists this nation as a participant; the loop
        // stops at the first match.
        bool atWar = false;

        // Check the global list of active wars via InfiniteBox Instance
        if (InfiniteBox.Instance?.Nations?.activeWars != null)
        {
            foreach (var war in InfiniteBox.Instance.Nations.activeWars)
            {
                if (war != null && war.IsParticipant(currentNation))
                {
                    atWar = true;
                    break;
                }
            }
        }

        if (atWar)
        {
            // Rich-text color tags make the label render red or green.
            warStatusText.text = "<color=red>At War</color>";
        }
        else
        {
            warStatusText.text = "<color=green>Peace</color>";
        }
    }

    private void RefreshProvinceContainer()
    {
        // 1. Clean up existing buttons immediately
        foreach (var go in spawnedProvinceButtons)
        {
            // Destroy is deferred, so the old buttons stay in the panel until the end of the frame
            // while the new ones are placed.
            Destroy(go);
        }
        spawnedProvinceButtons.Clear();

        // 2. Safety Checks
        if (currentNation?.provinces == null || provincePanel == null || provinceButtonPrefab == null)
            return;

        // Counts only non-null provinces, so skipped entries leave no gap in the grid.
        int index = 0;
        foreach (var prov in currentNation.provinces)
        {
            if (prov == null) continue;

            // 3. Spawn Button from prefab
            GameObject buttonGO = Instantiate(provinceButtonPrefab, provincePanel.transform);
            spawnedProvinceButtons.Add(buttonGO);

            // 4. Setup RectTransform style (Generic Grid Layout, just like Agents)
            RectTransform rt = buttonGO.GetComponent<RectTransform>();
            if (rt != null)
            {
                rt.sizeDelta = buttonSize;

                // row is the horizontal slot and col is the line; with the defaults (size 40,
                // spacing 6, 5 per row), index 6 gives row 1, col 1 and a position of (46, -46).
                int row = index % itemsPerRow;
                int col = index / itemsPerRow;

                // Set Top-Left Anchors (x = horizontal scroll direction)
                rt.anchorMin = new Vector2(0, 1);
                rt.anchorMax = new Vector2(0, 1);
                rt.pivot = new Vector2(0, 1);
                
                // Order positions utilizing spacing offset
                rt.anchoredPosition = new Vector2(row * (buttonSize.x + spacing), -col * (buttonSize.y + spacing));
            }

            // 5. Populate text
            TMP_Text txt = buttonGO.GetComponentInChildren<TMP_Text>();
            if (txt != null)
            {
                txt.font = defaultFont;
                txt.text = prov.name ?? "Prov";
            }

            // 6. Wire "Open Province" button clicking event
            Button btn = buttonGO.GetComponent<Button>();
            if (btn != null)
            {
                // Runtime listeners are dropped first, so a click runs only the handler below.
                // That handler opens its own province because a foreach variable is new on each
                // pass.
                btn.onClick.RemoveAllListeners();
                // Capture local province instance
                btn.onClick.AddListener(() => OpenProvince(prov));
            }

            // 7. Setup Tooltip Target (Province Data)
            var tooltip = buttonGO.GetComponent<SpecialTooltipTarget>();
            // The prefab may already carry a tooltip target or a hover component; existing ones
            // are reused rather than added again.
            if (tooltip == null)
                tooltip = buttonGO.AddComponent<SpecialTooltipTarget>();

            tooltip.title = prov.name ?? "Province";
            tooltip.fieldNames = new List<string> 
            { 
                "Population", 
                "Claimed Tiles", 
                "Status" 
            };
            // Values follow the same order as fieldNames.
            tooltip.fieldValues = new List<string> 
            { 
                prov.population.Count.ToString(),
                prov.claimedTiles.Count.ToString(),
                prov.IsAbandoned ? "Abandoned" : "Active"
            };

            if (buttonGO.GetComponent<UIHoverTooltip>() == null)
                buttonGO.AddComponent<UIHoverTooltip>();

            index++;
        }
    }

    // Handle switching over to the ProvinceWindow view
    private void OpenProvince(Province province)
    {
        if (province == null) return;

        // Swap UI windows
        Windows.Instance.Close("nation");
        // SetProvince only queues the update, so the province window fills in on its next
        // LateUpdate after being shown.
        Windows.Instance.Show("province");

        // Feed data into gui
        if (ProvinceWindow.Instance != null)
        {
            ProvinceWindow.Instance.SetProvince(province);
        }
    }
}
