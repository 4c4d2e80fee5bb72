/*
 * Displays one agent in a panel: its artifact name and sprite, name, activity, emotion, a grid of
 * inventory icons with tooltips, and one toggle button per agent trait artifact, sorted into
 * category panels. SetAgent only records the agent and raises a flag, and LateUpdate turns that
 * flag into at most one Refresh per frame. Refresh destroys and recreates the trait buttons and
 * inventory icons every time. Each trait button calls back into Refresh when its trait changes, so
 * the whole panel redraws after any toggle.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AgentWindow : MonoBehaviour
{
    [Header("Basic agent info display")]
    public TMP_Text agentArtifactName;
    public TMP_Text agentAge;
    public TMP_Text activity;
    public TMP_Text fame;
    public TMP_Text hp;
    public TMP_Text lvl;
    public TMP_Text kids;
    public TMP_Text kills;
    public TMP_Text agentName;

    [Header("Inventory display")]
    public Image agentImage;
    public Vector2 itemIconSize = new Vector2(32,32);
    public int itemsPerRow = 6;
    /// <summary>
    /// Every icon built by RefreshInventory, kept so the next pass can destroy them before laying
    /// out new ones.
    /// </summary>
    private readonly List<GameObject> spawnedInventoryIcons =  new List<GameObject>();
    bool refreshQueued;
    Agent currentAgent;
    bool suppressNameCallback;
    
    public RectTransform inventoryPanel;
    public Transform bodyPanel;
    public Transform brainPanel;
    public Transform attitudePanel;
    public Transform chaosPanel;
    public AgentTraitButton traitButtonPrefab;
    public TMP_FontAsset defaultFont;
    public DynamicMetaRow metaRow;
    readonly List<AgentTraitButton> buttons = new();
    
    
    /// <summary>
    /// This only queues the work: the panel changes on this component's next LateUpdate, which runs
    /// only while it is enabled and active.
    /// </summary>
    public void SetAgent(Agent agent)
    {
        currentAgent = agent;
        refreshQueued = true;
    }
    
    void LateUpdate()
    {
        if (!refreshQueued)
            return;

        refreshQueued = false;
        Refresh();
    }
    
    void Refresh()
    {
        if (currentAgent == null)
            return;

        // Trait buttons are rebuilt from scratch; Destroy removes the old ones at the end of the
        // frame, so they are still present until then.
        Clear();

        agentArtifactName.text = currentAgent.Artifact?.displayName ?? "Unknown";
        suppressNameCallback = true;
        suppressNameCallback = false;

        if (agentImage != null)
        {
            agentImage.sprite = currentAgent.Artifact?.sprite;
        }

        // One button is made for each registered trait artifact, whether or not this agent has the
        // trait; the button is given the agent so it can show and change that state.
        var allTraits = ArtifactManager.Instance.GetAll<AgentTraitArtifact>();


        foreach (var trait in allTraits)
        {
            var panel = GetPanel(trait.category);
            // Traits whose category maps to no panel get no button.
            if (panel == null) continue;

            var btn = Instantiate(traitButtonPrefab, panel);
            btn.Init(trait, currentAgent, OnTraitChanged);

            buttons.Add(btn);
        }

        agentName.text = currentAgent.agentName;
        activity.text = AIActivity.Get(currentAgent);
        fame.text = currentAgent?.emotion?.CurrentEmotion ?? "Neutral";
        RefreshInventory();

        metaRow?.SetAgentMetas(currentAgent);
    }
    public void OnNameEdited(string newName)
    {
        if (suppressNameCallback || currentAgent == null)
            return;

        currentAgent.agentName = newName;
    }

    private void RefreshInventory()
    {
        // Destroy is deferred to the end of the frame, and the list is cleared so the next pass
        // does not reach these objects again.
        foreach (var icon in spawnedInventoryIcons)
        {
            Destroy(icon);
        }
        spawnedInventoryIcons.Clear();

        if (currentAgent?.inventory?.Items == null)
            return;

        // index advances only for items that get an icon, so skipped items leave no gap in the
        // grid.
        int index = 0;
        foreach (var pair in currentAgent.inventory.Items)
        {
            var item = pair.Key;
            int count = pair.Value;

            if (item?.icon == null) continue; // skip invalid items

            // Create a GameObject for the icon
            var iconGO = new GameObject(item.displayName ?? "Item");
            iconGO.transform.SetParent(inventoryPanel, false);
            spawnedInventoryIcons.Add(iconGO);

            var rt = iconGO.AddComponent<RectTransform>();
            rt.sizeDelta = itemIconSize;

            // row is the slot within a line (x) and col is the line number (y); with itemsPerRow 6
            // and 32-pixel icons, index 7 gives row 1, col 1 and a position of (32, -32) from the
            // panel's top-left corner.
            int row = index % itemsPerRow;
            int col = index / itemsPerRow;

            rt.anchorMin = new Vector2(0, 1);
            rt.anchorMax = new Vector2(0, 1);
            rt.pivot = new Vector2(0, 1);
        
            // Position equals col wrap count * icon sizes.
            rt.anchoredPosition = new Vector2(row * itemIconSize.x, -col * itemIconSize.y);

            var image = iconGO.AddComponent<Image>();
            image.sprite = item.icon;
            image.raycastTarget = true;

            // Add Text for count
            var countGO = new GameObject("Count");
            countGO.transform.SetParent(iconGO.transform, false);
            var countRT = countGO.AddComponent<RectTransform>();
            // The count label stretches over the whole icon with zero offsets, so bottom-right
            // alignment puts the number in the icon's corner; counts of 1 or less show no number.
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
            text.raycastTarget = false;

            // Tooltip trigger
            var tooltipTarget = iconGO.AddComponent<SpecialTooltipTarget>();
            tooltipTarget.title = item.displayName ?? "Item";
            tooltipTarget.fieldNames = new List<string>
            {
                "Description",
                "Type",
                "Amount"
            };
            tooltipTarget.fieldValues = new List<string>
            {
                item?.description ?? "",
                item?.type.ToString() ?? "Unknown",
                count.ToString()
            };

            // Each stat adds one name and exactly one value, which keeps the two lists the same
            // length and in step; a null stat falls to the default branch and shows N/A.
            if (item?.stats?.values != null)
            {
                foreach (var stat in item.stats.values)
                {
                    tooltipTarget.fieldNames.Add(stat?.name ?? "Stat");
                    switch (stat?.type)
                    {
                        case StatType.Int:
                            tooltipTarget.fieldValues.Add(stat.intValue.ToString());
                            break;
                        case StatType.Float:
                            // One decimal place, so 1.26 shows as 1.3.
                            tooltipTarget.fieldValues.Add(stat.floatValue.ToString("F1"));
                            break;
                        case StatType.String:
                            tooltipTarget.fieldValues.Add(stat.stringValue ?? "");
                            break;
                        default:
                            tooltipTarget.fieldValues.Add("N/A");
                            break;
                    }
                }
            }


            iconGO.AddComponent<UIHoverTooltip>();
            index++;
        }
    }

    void OnTraitChanged()
    {
        // Rebuilds every button, including the one whose callback is running; that button's
        // GameObject survives until the end of the frame.
        Refresh(); // update UI indicators
    }

    void Clear()
    {
        for (int i = 0; i < buttons.Count; i++)
        {
            if (buttons[i] != null)
                Destroy(buttons[i].gameObject);
        }

        buttons.Clear();
    }

    /// <summary>
    /// Maps a trait category to its panel; any category not listed returns null, which makes
    /// Refresh skip the trait.
    /// </summary>
    Transform GetPanel(AgentTraitCategory cat)
    {
        switch (cat)
        {
            case AgentTraitCategory.Body: return bodyPanel;
            case AgentTraitCategory.Brain: return brainPanel;
            case AgentTraitCategory.Attitude: return attitudePanel;
            case AgentTraitCategory.Chaos: return chaosPanel;
            default: return null;
        }
    }

    
}
