/*
 * Slides a panel into view while a god power is active and below the canvas when none is. Refresh
 * reads the active power from GodpowersManager and sets the visibility flag, name text and brush
 * button. Update eases the panel toward the matching position each frame. Close clears the active
 * power and refreshes, and the brush button opens the "brushes" window.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class GodPowerUI : MonoBehaviour
{
    public static GodPowerUI Instance;

    [Header("UI")]
    public RectTransform panel;
    public TMP_Text nameText;
    public Button closeButton;
    public Button brushButton;

    [Header("Animation")]
    public float slideSpeed = 10f;

    private Vector2 shownPos;
    private Vector2 hiddenPos;
    private bool isVisible = false;

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        shownPos = panel.anchoredPosition;
        float canvasHeight = GetComponentInParent<Canvas>().GetComponent<RectTransform>().rect.height;
        // The hidden position is one full canvas height below the shown one. For example, shown y
        // = 120 on a 1080-tall canvas gives hidden y = -960, fully off screen.
        hiddenPos = shownPos - new Vector2(0, canvasHeight);

        panel.anchoredPosition = hiddenPos;
        isVisible = false;

        closeButton.onClick.AddListener(Close);
        brushButton.onClick.AddListener(OnBrushClicked);
    }

    private void Update()
    {
        Vector2 target = isVisible ? shownPos : hiddenPos;
        // Each frame covers a fraction of the remaining distance, so the slide eases out. At 60
        // fps and slideSpeed 10, that is about 17% per frame.
        panel.anchoredPosition = Vector2.Lerp(panel.anchoredPosition, target, Time.deltaTime * slideSpeed);
    }

    public void Refresh()
    {
        var power = GodpowersManager.Instance._activeGodpower;

        if (power == null)
        {
            isVisible = false;
            return;
        }

        isVisible = true;
        nameText.text = power.name;

        // The brush button is shown only for brush-based powers.
        brushButton.gameObject.SetActive(power.isBrushBased);
    }

    public void Close()
    {
        GodpowersManager.Instance._activeGodpower = null;
        Refresh();
    }

    private void OnBrushClicked()
    {
        Windows.Instance.Show("brushes");
    }
}
