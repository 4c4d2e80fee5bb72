/*
 * Drives the in-world view of one placed building. Init must be called first: it finds the sprite
 * renderer, makes sure there is a collider, sets the normal tint and adds the tooltip data. After
 * that, Update polls the mouse every frame. On entering or leaving the sprite's bounds it switches
 * the yellow tint and the tooltip once, and a left click while over it opens the shared building
 * window for this instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering.Universal; // Light2D
using TMPro;
using System.Collections.Generic;

public class BuildingView : RenderableObject
{
    [HideInInspector] public BuildingInstance building;

    private bool isHovering = false;

    private SpecialTooltipTarget tooltipData;

    private MaterialPropertyBlock mpb;
    private static readonly int ColorProp = Shader.PropertyToID("_Color");

    public void Init(BuildingInstance instance)
    {
        building = instance;

        if (mainRenderer == null)
        {
            // Passing true also finds a SpriteRenderer on an inactive child.
            mainRenderer = GetComponentInChildren<SpriteRenderer>(true);
        }

        if (mainRenderer == null)
        {
            Debug.LogError(gameObject.name + " is gay as hell!");
            // Returning here leaves the property block unset, but HandleHover also stops early
            // when there is no renderer, so no tint or tooltip code runs.
            return;
        }

        // init material property block for highlighting
        mpb = new MaterialPropertyBlock();

        // a... collider?
        var boxCollider = gameObject.GetComponent<BoxCollider2D>();
        if (boxCollider == null)
        {
            boxCollider = gameObject.AddComponent<BoxCollider2D>(); // Add it if missing
        }

        // Set the size to match the sprite's bounds; without a sprite it keeps the default size
        if (mainRenderer.sprite != null) boxCollider.size = mainRenderer.sprite.bounds.size;

        ResetHighlight();

        SetupTooltip();
    }

    private void SetupTooltip()
    {
        // Adds a new SpecialTooltipTarget on each call, and ShowTooltip reads its title and paired
        // name and value lists.
        tooltipData = gameObject.AddComponent<SpecialTooltipTarget>();
        tooltipData.title = building.Artifact.displayName;
        tooltipData.fieldNames = new System.Collections.Generic.List<string> { "Building" };
        tooltipData.fieldValues = new System.Collections.Generic.List<string> { "Click to view details" };
    }

    void Update()
    {
        HandleHover();
    }

    void HandleHover()
    {
        // no renderer, no hover
        if (mainRenderer == null)
        {
            return;
        }

        // cursor thing
        Vector3 mousePos = Input.mousePosition;
        // Sets z to the depth from the camera to the sprite so ScreenToWorldPoint lands on the
        // sprite's plane: camera at z -10 and sprite at 0 gives 10.
        mousePos.z = Mathf.Abs(Camera.main.transform.position.z - mainRenderer.bounds.center.z);
        Vector3 worldPos = Camera.main.ScreenToWorldPoint(mousePos);

        bool currentlyHovering = mainRenderer.bounds.Contains(worldPos);

        // isHovering keeps the last state, so tint and tooltip change only on the frame the cursor
        // crosses the edge, not on every frame.
        if (currentlyHovering && !isHovering)
        {
            isHovering = true;
            Highlight();
            ShowTooltip();
        }
        else if (!currentlyHovering && isHovering)
        {
            isHovering = false;
            ResetHighlight();
            HideTooltip();
        }

        // OPEN THE GODDAMN BUILDING WINDOW!
        if (currentlyHovering && Input.GetMouseButtonDown(0)) // left click
        {
            OpenBuildingWindow();
        }
    }

    void Highlight()
    {
        // Reading the renderer's current block first keeps any other properties already set; only
        // _Color is replaced.
        mainRenderer.GetPropertyBlock(mpb); // Only triggers shader, not material allocation
        mpb.SetColor(ColorProp, Color.yellow);
        mainRenderer.SetPropertyBlock(mpb);
    }

    void ResetHighlight()
    {
        mainRenderer.GetPropertyBlock(mpb);  // Reuse existing mpb
        mpb.SetColor(ColorProp, Color.white);
        mainRenderer.SetPropertyBlock(mpb);
    }

    private void ShowTooltip()
    {
        if (tooltipData == null) return;

        // Build multi-line text
        string content = "";
        // Loops by fieldNames.Count and indexes fieldValues, so both lists must be the same length
        // or longer for values.
        for (int i = 0; i < tooltipData.fieldNames.Count; i++)
        {
            content += $"{tooltipData.fieldNames[i]}: {tooltipData.fieldValues[i]}\n";
        }


        // TrimEnd removes the last newline; the default data gives "Building: Click to view
        // details".
        Tooltips.Instance.ShowTooltip(tooltipData.title, content.TrimEnd(), false, this.gameObject);
    }

    private void HideTooltip()
    {
        Tooltips.Instance.HideTooltip(this.gameObject);
    }

    private void OpenBuildingWindow()
    {
        // Passing true lets FindObjectOfType find the window even while it is inactive, which is
        // why it may need to be activated next.
        BuildingWindow window = UnityEngine.Object.FindObjectOfType<BuildingWindow>(true);
        if (window == null)
        {
            Debug.LogWarning("BuildingWindow not found!");
            return;
        }
        if (!window.gameObject.activeSelf)
        {
            window.gameObject.SetActive(true);
        }
        
        // The window is activated and shown before SetBuilding gets this instance.
        Windows.Instance.Show("building");
        window.SetBuilding(building);
    }
}
