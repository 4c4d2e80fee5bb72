/*
 * Builds a sliding side panel of tabs from TabArtifact and ButtonArtifact data and animates it.
 * LoadTabs creates one hidden container and one bar button per tab. LoadButtons relies on those
 * containers' names to fill each tab's grid with configured CoolButtons. OpenTab shows one
 * container and plays a staggered pop-in of its buttons, and Update slides the panel between
 * closedX and openX according to _isOpen, which CloseTab clears.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Collections;

public class Tabs : MonoBehaviour
{
    public GameObject tabContainerPrefab;
    public GameObject tabButtonPrefab;
    public Button buttonPrefab;
    public Transform tabButtonPanel;
    public RectTransform tabContentRoot;
    public RectTransform tabContentPanel;
    public float slideSpeed = 10f;
    public float openX = -500f; 
    /// <summary>
    /// The panel's starting x, read once in Start and used as the closed position.
    /// </summary>
    private float closedX; 

    private List<Transform> _tabContainers = new List<Transform>();
    private int _currentTabIndex = 0;
    private bool _isOpen = false;
    private Coroutine _currentAnimation;

    void Start()
    {
        if (tabContentPanel != null)
        {
            closedX = tabContentPanel.localPosition.x;

            // Scales the reference open offset (-500 on a 1920-wide canvas) to this canvas's
            // width. For example, a 2560-pixel screen at scale factor 1 gives -500 * 1.333 ≈ -667.
            // This replaces any openX set in the Inspector.
            float referenceWidth = 1920f; 
            float referenceX = -500f;     
            
            float actualScreenWidth = Screen.width;
            Canvas c = tabContentPanel.GetComponentInParent<Canvas>();
            
            if (c != null && c.renderMode != RenderMode.WorldSpace)
            {
                // Screen-space canvases measure in canvas units, so screen pixels are divided by
                // the scale factor first.
                actualScreenWidth /= c.scaleFactor;
            }

            float aspectRatioMultiplier = actualScreenWidth / referenceWidth;
            
            openX = referenceX * aspectRatioMultiplier;

            float panelWidth = tabContentPanel.rect.width;
            float farLeftEdge = closedX - panelWidth;

            // Clamps the panel so it slides at most its own width left of closedX. For example,
            // closedX 0 and a width of 600 turn -667 into -600.
            if (openX < farLeftEdge)
            {
                openX = farLeftEdge;
            }
        }

        // Tabs must load before buttons, because LoadButtons finds each container by the name
        // LoadTabs gives it.
        LoadTabs();
        LoadButtons();

        if (_tabContainers.Count > 0)
        {
            OpenTab(0);
        }
    }

    void Update()
    {
        if (tabContentPanel != null)
        {
            float targetX = _isOpen ? openX : closedX;
            Vector3 currentPos = tabContentPanel.localPosition;
            // Lerping by slideSpeed * deltaTime closes a fixed share of the gap each frame, so the
            // slide slows as it nears the target.
            currentPos.x = Mathf.Lerp(currentPos.x, targetX, Time.deltaTime * slideSpeed);
            tabContentPanel.localPosition = currentPos;
        }
    }

    private void LoadTabs()
    {
        if (ArtifactManager.Instance == null) return;

        foreach (var tab in ArtifactManager.Instance.GetAll<TabArtifact>())
        {
            GameObject newContainer = Instantiate(tabContainerPrefab, tabContentRoot);
            // This name is the lookup key that LoadButtons matches against tabId + "Container".
            newContainer.name = tab.id + "Container";
            newContainer.SetActive(false);
            _tabContainers.Add(newContainer.transform);

            GameObject newButton = Instantiate(tabButtonPrefab, tabButtonPanel);
            newButton.name = tab.id + "Button";
            Button btnComponent = newButton.GetComponent<Button>();

            if (btnComponent != null)
            {
                Transform imageTrans = newButton.transform.Find("Image");
                Image img = imageTrans.GetComponentInChildren<Image>();

                if (img != null)
                {
                    if (tab.icon != null) img.sprite = tab.icon;

                    // Captured per tab as its position in _tabContainers, which is the index
                    // OpenTab expects.
                    int index = _tabContainers.Count - 1;
                    btnComponent.onClick.AddListener(() =>
                    {
                        // Clicking the open tab's button closes the panel, and any other tab
                        // button opens its own tab.
                        if (_currentTabIndex == index && _isOpen)
                            CloseTab();
                        else
                            OpenTab(index);
                    });
                }

                TooltipTarget tooltip = btnComponent.GetComponent<TooltipTarget>();
                if (tooltip != null)
                {
                    tooltip.title = tab.name;
                    tooltip.description = tab.description;
                }
            }
        }
    }

    private void LoadButtons()
    {
        if (ArtifactManager.Instance == null) return;

        foreach (ButtonArtifact buttonArtifact in ArtifactManager.Instance.GetAll<ButtonArtifact>())
        {
            Transform parentTab = _tabContainers.Find(t => t.name == buttonArtifact.tabId + "Container");
            if (parentTab == null) continue;

            // Buttons go into the nested Panel/Panel object, the same path that
            // AnimateButtonsInGrid iterates.
            Transform containerPanel = parentTab.Find("Panel/Panel");
            if (containerPanel == null) continue;

            Button newButton = Instantiate(buttonPrefab, containerPanel);
            newButton.name = buttonArtifact.id;

            Transform imageTransform = newButton.transform.Find("Image");

            if (imageTransform != null)
            {
                Transform iconTransform = imageTransform.Find("Icon");
                if (iconTransform != null)
                {
                    Image iconImage = iconTransform.GetComponent<Image>();
                    if (iconImage != null && buttonArtifact.icon != null)
                    {
                        iconImage.sprite = buttonArtifact.icon;
                    }
                }
            }

            TooltipTarget tooltip = newButton.GetComponent<TooltipTarget>();
            if (tooltip != null)
            {
                tooltip.title = buttonArtifact.name;
                if (buttonArtifact.description != null)
                {
                    tooltip.description = buttonArtifact.description;
                }
            }

            // Configured right after instantiation, before the button's Start registers it with
            // ButtonToggles.
            CoolButton coolButton = newButton.GetComponent<CoolButton>();
            if (coolButton != null)
            {
                coolButton.type = buttonArtifact.type;
                coolButton.godpowerId = buttonArtifact.godpowerId;
                coolButton.onClickAction = buttonArtifact.onClick;
            }
        }
    }

    public void OpenTab(int index)
    {
        if (_tabContainers.Count == 0 || index < 0 || index >= _tabContainers.Count) return;

        for (int i = 0; i < _tabContainers.Count; i++)
        {
            _tabContainers[i].gameObject.SetActive(i == index);
        }

        _currentTabIndex = index;
        _isOpen = true;

        // Stopping the previous stagger prevents it from starting more pops. Pops that have
        // already started still finish.
        if (_currentAnimation != null) StopCoroutine(_currentAnimation);
        _currentAnimation = StartCoroutine(AnimateButtonsInGrid(_tabContainers[index]));
    }

    public void CloseTab()
    {
        // Only the flag changes. Update slides the panel back, and the current container stays
        // active.
        _isOpen = false;
    }

    public void NextTab()
    {
        int nextIndex = (_currentTabIndex + 1) % _tabContainers.Count;
        OpenTab(nextIndex);
    }

    public void PreviousTab()
    {
        // Adding the count before the modulo keeps the result non-negative. With four tabs, going
        // back from 0 gives (0 - 1 + 4) % 4 = 3.
        int prevIndex = (_currentTabIndex - 1 + _tabContainers.Count) % _tabContainers.Count;
        OpenTab(prevIndex);
    }

    public int GetCurrentTabIndex()
    {
        return _currentTabIndex;
    }

    private IEnumerator AnimateButtonsInGrid(Transform tabContainer)
    {
        Transform contentTransform = tabContainer.Find("Panel/Panel");
        if (contentTransform == null) yield break;

        foreach (Transform child in contentTransform)
        {
            // All buttons shrink to zero first, so the ones still waiting for their turn stay
            // hidden.
            child.localScale = Vector3.zero;
        }

        float staggerDelay = 0.035f;
        float popDuration = 0.25f;

        foreach (Transform gridButton in contentTransform)
        {
            StartCoroutine(ScaleUpPop(gridButton, popDuration));
            // Each button starts 0.035 s after the previous one, so the tenth begins about 0.315 s
            // in.
            yield return new WaitForSeconds(staggerDelay);
        }
    }

    private IEnumerator ScaleUpPop(Transform target, float duration)
    {
        float time = 0;
        
        while (time < duration)
        {
            // Stops quietly if the button is destroyed mid-animation.
            if (target == null) yield break;
            
            time += Time.deltaTime;
            float t = time / duration;
            
            // Ease-out-back curve: eased is 0 at t = 0 and 1 at t = 1, and it overshoots to about
            // 1.1 near t = 0.6, which gives the pop.
            float overshoot = 1.70158f; 
            float x = t - 1;
            float eased = x * x * ((overshoot + 1) * x + overshoot) + 1;

            target.localScale = Vector3.LerpUnclamped(Vector3.zero, Vector3.one, eased);
            
            yield return null;
        }
        
        // The last frame can leave t above 1, so the scale is set exactly to one at the end.
        if (target != null) target.localScale = Vector3.one;
    }
}
