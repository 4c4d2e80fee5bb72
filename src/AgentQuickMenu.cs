/*
 * Shows a floating panel for one selected agent with its name, activity, emotion and a smoothed
 * health bar, plus a live view from an orthographic camera that follows the agent and renders into
 * a RawImage. SetAgent opens the panel and builds that camera. LateUpdate then moves the camera
 * and refreshes the stats every frame, while Update fades and scales the panel toward its open or
 * hidden pose. HideMenu only clears the open flag, the static selection and the camera, and leaves
 * Update to fade the panel out and deactivate it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;

[RequireComponent(typeof(CanvasGroup))]
public class AgentQuickMenu : MonoBehaviour
{
    [Header("UI References")]
    public GameObject mainVisualPanel;
    public RectTransform panelRect;
    public TMP_Text agentNameText;
    public TMP_Text activityText; 

    public TMP_Text ass;
    
    [Header("Camera Panel")]
    public UnityEngine.UI.RawImage cameraPanel;
    public float cameraZoom = 2f;
    public int renderTextureResolution = 256; 

    [Header("Health UI")]
    public Image healthFill;
    public TMP_Text healthText;
    public float healthFillSpeed = 5f;
    
    [Header("Animation Settings")]
    public float transitionSpeed = 0.12f;
    public Vector3 hiddenScale = new Vector3(0.5f, 0.5f, 1f);
    
    private Agent currentAgent;
    public static Agent SelectedAgent;
    private Camera followCamera;
    private RenderTexture renderTexture;
    private CanvasGroup canvasGroup;
    
    private Vector3 _scaleVelocity;
    private float _alphaVelocity;
    private float _healthSmooth;
    private bool _isMenuOpen;
    
    void Awake()
    {
        canvasGroup = GetComponent<CanvasGroup>();
        if (panelRect == null) panelRect = mainVisualPanel.GetComponent<RectTransform>();
        canvasGroup.alpha = 0f;
        panelRect.localScale = hiddenScale;
        mainVisualPanel.SetActive(false);
    }
    
    public void SetAgent(Agent agent)
    {
        if (agent == null)
        {
            HideMenu();
            return;
        }

        // Switching to a different agent restarts the grow-in from just beyond hiddenScale (0.55
        // for the default 0.5), so SmoothDamp pops the panel visibly. Reselecting the same agent
        // keeps its current scale.
        if (currentAgent != agent) panelRect.localScale = hiddenScale * 1.1f;

        SelectedAgent = agent;
        currentAgent = agent;
        _isMenuOpen = true;
        
        mainVisualPanel.SetActive(true);
        agentNameText.text = agent.agentName;
        UpdateStats(true);
        SetupFollowCamera();
    }
    
    private void UpdateStats(bool instant = false)
    {   
        if (currentAgent == null) return;
        // A dead agent triggers HideMenu, after which LateUpdate stops calling this method because
        // the menu is no longer open.
        if (currentAgent.IsDead) HideMenu();

        if (activityText != null)
            activityText.text = AIActivity.Get(currentAgent);

        float max = currentAgent.stats.GetInt("health");
        float cur = currentAgent.currentHealth;
        // The guard covers a zero or negative maximum. For example, 40 health out of 100 gives
        // 0.4.
        float target = max > 0 ? cur / max : 0f;
        
        // Otherwise the bar eases a share of the remaining gap each frame. With deltaTime 0.02 and
        // healthFillSpeed 5, it closes 10% of the gap per frame.
        _healthSmooth = instant ? target : Mathf.Lerp(_healthSmooth, target, Time.deltaTime * healthFillSpeed);
        
        if (healthFill != null)
        {
            healthFill.fillAmount = _healthSmooth;
            healthFill.color = Color.Lerp(Color.red, Color.green, _healthSmooth);
        }
        
        if (healthText != null)
            healthText.text = $"{Mathf.CeilToInt(cur)} / {max}";

        ass.text = currentAgent?.emotion?.CurrentEmotion  ?? "Neutral";
    }
    
    void Update()
    {
        float targetAlpha = _isMenuOpen ? 1f : 0f;
        Vector3 targetScale = _isMenuOpen ? Vector3.one : hiddenScale;       
        
        canvasGroup.alpha = Mathf.SmoothDamp(canvasGroup.alpha, targetAlpha, ref _alphaVelocity, transitionSpeed);
        panelRect.localScale = Vector3.SmoothDamp(panelRect.localScale, targetScale, ref _scaleVelocity, transitionSpeed);

        // The panel is deactivated only once the fade is practically done, so it doesn't vanish
        // mid-animation.
        if (!_isMenuOpen && canvasGroup.alpha < 0.01f) mainVisualPanel.SetActive(false);
    }

    void LateUpdate()
    {
        if (currentAgent == null || !_isMenuOpen) return;

        if (followCamera != null)
        {
            Vector3 camPos = new Vector3(currentAgent.position.x, currentAgent.position.y, -400.9336f);
            // The factor 15 * deltaTime makes the camera trail the agent slightly. At 60 fps, a
            // quarter of the gap closes each frame.
            followCamera.transform.position = Vector3.Lerp(followCamera.transform.position, camPos, Time.deltaTime * 15f);
            followCamera.transform.rotation = Quaternion.identity;
        }
        UpdateStats();
    }
    
    public void HideMenu()
    {
        _isMenuOpen = false;
        SelectedAgent = null;
        CleanupCamera();
    }
    
    private void SetupFollowCamera()
    {
        CleanupCamera();
        renderTexture = new RenderTexture(renderTextureResolution, renderTextureResolution, 16);
        renderTexture.filterMode = FilterMode.Point; 

        var camObj = new GameObject("QuickMenuCamera_" + currentAgent.agentName);
        followCamera = camObj.AddComponent<UnityEngine.Camera>();
        
        var uaData = followCamera.GetUniversalAdditionalCameraData();
        uaData.renderShadows = false;
        uaData.requiresColorOption = UnityEngine.Rendering.Universal.CameraOverrideOption.Off;
        uaData.requiresDepthOption = UnityEngine.Rendering.Universal.CameraOverrideOption.Off;
        uaData.renderPostProcessing = false;
        
        followCamera.orthographic = true;
        // orthographicSize is half the view's height in world units, so the default 2 shows an
        // area 4 units tall.
        followCamera.orthographicSize = cameraZoom;
        followCamera.nearClipPlane = 0.1f;
        followCamera.farClipPlane = 100f;
        followCamera.cullingMask = -1;
        followCamera.clearFlags = CameraClearFlags.SolidColor;
        // Transparent black lets whatever lies behind the RawImage show where nothing is rendered.
        followCamera.backgroundColor = new Color(0f, 0f, 0f, 0f);
        followCamera.targetTexture = renderTexture;
        
        if (cameraPanel != null)
        {
            cameraPanel.texture = renderTexture;
            cameraPanel.color = Color.white;
        }
    }
    
    private void CleanupCamera()
    {
        if (followCamera != null)
        {
            followCamera.targetTexture = null;
            Destroy(followCamera.gameObject);
        }
        
        if (renderTexture != null)
        {
            renderTexture.Release();
            Destroy(renderTexture);
            renderTexture = null;
        }
    }
    
    public void OpenFullAgentWindow()
    {
        // Passing true also finds the window while its object is inactive. If none is found, the
        // menu stays open.
        var agentWindow = FindObjectOfType<AgentWindow>(true);
        if (agentWindow == null) return;
        agentWindow.SetAgent(currentAgent);
        // The species panel shows the same agent's species.
        FindObjectOfType<SpeciesWindow>(true)?.SetSpecies(currentAgent.species);
        // Windows.Show pauses the game, shelves the current godpower and closes the tab panel
        // before it opens the agent window.
        Windows.Instance.Show("agent");
        HideMenu();
    }

    public void centa() => InfiniteBox.Instance.Agents.CenterAgent(currentAgent);

    void OnDisable() => CleanupCamera();
    void OnDestroy() => CleanupCamera();
}
