/*
 * Shows one building's name, picture, and description with its build costs. SetBuilding stores the
 * building and sets a flag, and LateUpdate turns that flag into one Refresh per frame. Refresh
 * skips any UI field left unassigned.
 */
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BuildingWindow : MonoBehaviour
{
    [Header("Basic building info display")]
    public TMP_Text buildingName;
    public TMP_Text descriptionText;
    public Image buildingImage;

    private BuildingInstance currentBuilding;
    private bool refreshQueued;

    public void SetBuilding(BuildingInstance building)
    {
        currentBuilding = building;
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
        if (currentBuilding == null) return;

        // A building without artifact data leaves the window as it was.
        var data = currentBuilding.Artifact;
        if (data == null) return;

        // --- UPDATE TEXT ---
        if (buildingName != null)
        {
            // Use displayName if available, otherwise fallback to ID
            buildingName.text = data.displayName ?? data.id;
        }

        // --- UPDATE IMAGE ---
        if (buildingImage != null)
        {
            // Get the sprite currently being used by the tile in the world
            SpriteRenderer worldRenderer = currentBuilding.gameObject?.GetComponent<SpriteRenderer>();
            
            // Without a renderer, the image keeps whatever sprite it showed before.
            if (worldRenderer != null)
            {
                
                buildingImage.sprite = worldRenderer.sprite;
            }
        }

        // --- UPDATE EXPANDED INFO ---
        if (descriptionText != null)
        {
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrEmpty(data.description))
            {
                sb.AppendLine(data.description);
            }
            
            // The cost block starts after a blank line; an entry with amount 5 adds a line such as
            // "• <id>: 5".
            if (data.resourcesToBuild != null && data.resourcesToBuild.Count > 0)
            {
                
                sb.AppendLine();
                sb.AppendLine("Build Cost:");
                foreach (var cost in data.resourcesToBuild)
                {
                    sb.AppendLine($"• {cost.id}: {cost.amount}");
                }
            }

            descriptionText.text = sb.ToString();
        }
    }
}
