/*
 * Runs a single tooltip that follows the mouse, either in a title-and-description form or as a
 * list of name-value rows. ShowTooltip and ShowSpecialTooltip pick and fill the active panel.
 * ShowCommon then sets the fade and scale targets and flips the pivot according to the screen
 * corner. Update eases alpha, scale and position toward those targets every frame, while
 * HideTooltip zeroes the targets and the panel's scale at once.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class Tooltips : MonoBehaviour
{
    public static Tooltips Instance { get; private set; }

    [Header("Common")]
    public Canvas tooltipCanvas;
    public CanvasGroup canvasGroup;
    public float fadeSpeed = 12f;
    public float moveSmoothSpeed = 0.05f;
    public float scaleSmoothSpeed = 10f;
    public Vector2 offset = new Vector2(20, -20);
    private Vector3 targetScale = Vector3.one;

    [Header("Normal Tooltip")]
    public RectTransform tooltipPanel;
    public TMP_Text titleText;
    public TMP_Text descriptionText;
    public GameObject descriptionPanel;

    [Header("Special Tooltip")]
    public RectTransform specialTooltipPanel;
    public TMP_Text specialTitleText;
    public Transform fieldContainer;
    public TooltipField fieldPrefab;

    private RectTransform activePanel;
    private GameObject currentTarget;
    private float targetAlpha = 0f;
    private Vector2 currentVelocity;

    void Awake()
    {
        // A second instance destroys its own object, so Instance keeps the first one.
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }

        Instance = this;
        tooltipCanvas.gameObject.SetActive(true);
        canvasGroup.alpha = 0f;
        // Both panels start invisible and inactive. The canvas itself is forced on, so the
        // CanvasGroup alpha alone controls visibility.
        tooltipPanel.localScale = Vector3.zero;
        specialTooltipPanel.localScale = Vector3.zero;
        tooltipPanel.gameObject.SetActive(false);
        specialTooltipPanel.gameObject.SetActive(false);
    }

    void Update()
    {
        canvasGroup.alpha = Mathf.Lerp(canvasGroup.alpha, targetAlpha, Time.deltaTime * fadeSpeed);

        if (activePanel != null)
        {
            activePanel.localScale = Vector3.Lerp(activePanel.localScale, targetScale, Time.deltaTime * scaleSmoothSpeed);
        }

        // While the tooltip is hidden and fully faded, the mouse conversion and movement are
        // skipped.
        if (targetAlpha <= 0.01f && canvasGroup.alpha <= 0.01f)
            return;

        Vector2 mousePos;
        // Screen-space-overlay canvases need a null camera for this conversion, and other modes
        // use the canvas's world camera.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(
            tooltipCanvas.transform as RectTransform,
            Input.mousePosition,
            tooltipCanvas.renderMode == RenderMode.ScreenSpaceOverlay ? null : tooltipCanvas.worldCamera,
            out mousePos);

        Vector2 targetPos = mousePos + offset;
        
        if (activePanel != null)
        {
            // A smooth time of 0.05 makes the panel trail the cursor by roughly that many seconds.
            activePanel.localPosition = Vector2.SmoothDamp(activePanel.localPosition, targetPos, ref currentVelocity, moveSmoothSpeed);
        }
    }

    public void ShowTooltip(string title, string description, bool isSpecial, GameObject target = null)
    {
        currentTarget = target;

        tooltipPanel.gameObject.SetActive(true);
        specialTooltipPanel.gameObject.SetActive(false);
        activePanel = tooltipPanel;

        titleText.text = title;
        bool hasDesc = !string.IsNullOrWhiteSpace(description);
        // Blank or whitespace-only descriptions hide the description area.
        descriptionPanel.SetActive(hasDesc);
        if (hasDesc) descriptionText.text = description;

        ShowCommon();
    }

    public void ShowSpecialTooltip(string title, List<string> fieldNames, List<string> fieldValues, GameObject target = null)
    {
        currentTarget = target;

        tooltipPanel.gameObject.SetActive(false);
        specialTooltipPanel.gameObject.SetActive(true);
        activePanel = specialTooltipPanel;

        specialTitleText.text = title;
        ClearFields();

        // Rows pair names and values by index, and extra entries in the longer list are dropped.
        int count = Mathf.Min(fieldNames.Count, fieldValues.Count);
        for (int i = 0; i < count; i++)
        {
            var field = Instantiate(fieldPrefab, fieldContainer);
            field.Set(fieldNames[i], fieldValues[i]);
        }

        ShowCommon();
    }

    private void ShowCommon()
    {
        targetAlpha = 1f;
        
        // A nearly invisible tooltip restarts from 0.8 scale and grows in, while one that is
        // already showing keeps its scale.
        if (canvasGroup.alpha < 0.1f)
        {
            activePanel.localScale = Vector3.one * 0.8f; 
        }
        
        targetScale = Vector3.one;
        UpdatePivotBasedOnScreen(Input.mousePosition);
    }

    public void HideTooltip(GameObject target = null)
    {
        targetAlpha = 0f;
        targetScale = Vector3.zero;
        if (activePanel != null)
        {
            // The panel shrinks to zero at once, and only the alpha fades out.
            activePanel.localScale = Vector3.zero;
        }
        currentTarget = null;
    }

    private void ClearFields()
    {
        for (int i = fieldContainer.childCount - 1; i >= 0; i--)
            Destroy(fieldContainer.GetChild(i).gameObject);
    }

    private void UpdatePivotBasedOnScreen(Vector2 mousePos)
    {
        if (activePanel == null) return;

        // Near the right or bottom quarter of the screen, the panel flips to the other side of the
        // cursor. On a 1920x1080 screen, a mouse at (1600, 100) is past 1440 and below 270, which
        // gives pivot (1, 0) and offset (-20, 20). This overwrites the serialized offset.
        bool right = mousePos.x > Screen.width * 0.75f;
        bool bottom = mousePos.y < Screen.height * 0.25f;

        activePanel.pivot = new Vector2(right ? 1f : 0f, bottom ? 0f : 1f);
        offset.x = right ? -20f : 20f;
        offset.y = bottom ? 20f : -20f;
    }
}
