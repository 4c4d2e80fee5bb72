/*
 * Draws a seeded 2D star map and lets the player pan, zoom, select a star, inspect its generated
 * planets and travel to one. Each frame Update runs input, camera easing, grid-cell star spawning
 * and culling, orbit motion, panel slides and the background layers in a fixed order, then handles
 * a click. Star cells, star names, nebulae and the galactic texture come from the current verse's
 * seed, so a verse always shows the same sky. Planets instead draw from one shared generator whose
 * state advances with every selection. Choosing a planet writes its data and the camera position
 * into the verse folder, then loads the World scene after a warp effect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = System.Random;

/// <summary>
/// Update does nothing until Start has set _camera, and Start must load the verse before any
/// background or star is built, because each of them reads verse.seed.
/// </summary>
public class Starmap : MonoBehaviour
{
    
    /// <summary>
    /// Holds whichever instance ran Awake last; a second Starmap in the scene would overwrite it.
    /// </summary>
    public static Starmap Instance;

    /// <summary>
    /// Used only when no current verse loads and a new one has to be created; Start then replaces
    /// it with the loaded verse's name, and every file path below is built from that name.
    /// </summary>
    string currentVerseName = "assfuckloldih";

    /* ================= UI ================= */

    public GameObject starPanel;
    /// <summary>
    /// SelectStar fills these with the star's generated name, its system type name and the system
    /// description.
    /// </summary>
    public TextMeshProUGUI systemNameText;
    public TextMeshProUGUI systemTypeText;
    public TextMeshProUGUI systemDescriptionText;

    /// <summary>
    /// Both panels are moved by ApplyPanelTransform, which needs a RectTransform to slide them and
    /// fades them only if they also carry a CanvasGroup.
    /// </summary>
    public GameObject planetPanel;
    public TextMeshProUGUI planetNameText;
    public TextMeshProUGUI planetTypeText;
    public TextMeshProUGUI planetDescriptionText;

   

    /// <summary>
    /// Set from Camera.main in Start and forced to orthographic; every screen-to-world conversion
    /// below relies on that.
    /// </summary>
    Camera _camera;

    /* ================= Universe ================= */
    const float STAR_SPACING = 12f;
    /// <summary>
    /// Each 12-unit grid cell holds at most one star, offset from the cell's lower-left corner by 0
    /// to 6 units on each axis, so stars in neighbouring cells are always at least 6 units apart.
    /// </summary>
    const float STAR_RADIUS = 6f;

    /* ================= Rendering ================= */
    const int ORBIT_SEGMENTS = 128;
    /// <summary>
    /// ORBIT_SEGMENTS above also sets the pixel size of every circle sprite made by
    /// CreateSimpleCircle, so changing it changes both the orbit lines and all glow textures.
    /// </summary>
    const float ORBIT_WIDTH = 0.025f;
    const float PLANET_BASE_SIZE = 0.28f;
    const float STAR_BASE_SIZE = 0.55f;
    /// <summary>
    /// Radians per second before GeneratePlanets scales it down by orbit distance and adds a random
    /// factor.
    /// </summary>
    const float PLANET_ORBIT_SPEED = 0.18f;
    /// <summary>
    /// The selected star is drawn at 0.55 × 1.5 ≈ 0.83 units, and the selection ring radius is
    /// built on the same product.
    /// </summary>
    const float SELECTED_STAR_SCALE = 1.5f;

    /* ================= Animation ================= */
    const float CAM_ZOOM_SELECTED = 7f;
    /// <summary>
    /// On selection the camera eases for 0.65 s to orthographic size 7 (CAM_ZOOM_SELECTED), which
    /// makes the view 14 units tall.
    /// </summary>
    const float CAM_ANIM_DURATION = 0.65f;
    /// <summary>
    /// ShowStarPanelDelayed waits 0.39 s, just longer than this, so a hide started in the same
    /// selection can finish first.
    /// </summary>
    const float PANEL_ANIM_DURATION = 0.35f;
    /// <summary>
    /// The ring phase grows by 1.4 radians per second, so one pulse of the ring and the star lasts
    /// 2π / 1.4 ≈ 4.5 s.
    /// </summary>
    const float STAR_PULSE_SPEED = 1.4f;
    const float STAR_PULSE_AMOUNT = 0.07f;
    const float WARP_STREAK_DURATION = 0.5f;
    /* ================= Verse / RNG ================= */

    VerseData verse;
    /// <summary>
    /// Seeded once in Start from the verse seed and shared by GeneratePlanets and PickByRarity;
    /// every draw advances it, so the planets a star shows depend on all earlier selections in this
    /// session.
    /// </summary>
    Random rng;

    /* ================= Runtime State ================= */

    Dictionary<Vector2Int, GameObject> activeStars =
        new Dictionary<Vector2Int, GameObject>();

    /// <summary>
    /// selectedStar is kept out of culling in UpdateStars and is null when nothing is selected; the
    /// ring, the orbit motion and VisitPlanet all read it.
    /// </summary>
    GameObject selectedStar;
    PlanetRuntime selectedPlanet;
    /// <summary>
    /// Cached when a star is selected; the ring, the orbit lines and every planet position are
    /// computed around this point.
    /// </summary>
    Vector3 selectedStarPos;

    /// <summary>
    /// spawnedPlanets and the three orbit lists are parallel: index i in each describes the same
    /// planet, so they are filled together in GeneratePlanets and emptied together in ClearPlanets.
    /// </summary>
    List<GameObject> spawnedPlanets = new List<GameObject>();
    List<GameObject> spawnedOrbits = new List<GameObject>();
    List<float> planetOrbitRadii = new List<float>();
    /// <summary>
    /// Angles are in radians and grow every frame in AnimatePlanets; speeds are radians per second.
    /// </summary>
    List<float> planetOrbitAngles = new List<float>();
    List<float> planetOrbitSpeeds = new List<float>();

    /* ================= Input ================= */
    public float dragSpeed = 0.4f;
    /// <summary>
    /// keyboardSpeed is in world units per second whatever the zoom, so keyboard panning looks
    /// faster on screen when zoomed in.
    /// </summary>
    public float keyboardSpeed = 12f;
    bool _dragging = false;
    /// <summary>
    /// Updated after each drag step, so each frame moves the camera only by the mouse movement
    /// since the previous frame.
    /// </summary>
    Vector3 _lastMousePos;

    /* ================= Camera animation ================= */
    bool _camAnimating = false;
    /// <summary>
    /// Captured by BeginCameraAnim; _camAnimT runs from 0 to 1 over CAM_ANIM_DURATION and is eased
    /// before it blends these values.
    /// </summary>
    Vector3 _camStartPos;
    Vector3 _camTargetPos;
    float _camStartSize;
    float _camTargetSize;
    float _camAnimT;

    /* ================= Panel animation ================= */
    float _starPanelT = 0f;
    /// <summary>
    /// Panel progress runs from 0 (pushed off-screen) to 1 (at rest); the visible flags tell
    /// AnimatePanels which panel should still move toward 1.
    /// </summary>
    float _planetPanelT = 0f;
    bool _starPanelVisible = false;
    bool _planetPanelVisible = false;

    /* ================= Selection ring ================= */
    GameObject _selectionRing;
    /// <summary>
    /// Drives the ring pulse, the ring rotation and the selected star's scale pulse; it keeps
    /// counting across selections.
    /// </summary>
    float _ringPulseT = 0f;

    /* ================= Warp effect ================= */
    List<GameObject> _warpStreaks = new List<GameObject>();
    bool _doingWarp = false;

    /// <summary>
    /// Unity runs every Awake in the scene before any Start, so other objects can already read
    /// Instance in their own Start.
    /// </summary>
    void Awake()
    {
        Instance = this;
    }

    /* ============================================================ */

    void Start()
    {
        // The last verse is loaded; with none yet, one is made with a 4-number seed.
        if (Verses.LoadCurrentVerse() == null)
            Verses.CreateVerse(currentVerseName, Enumerable.Range(0, 4).Select(_ => UnityEngine.Random.Range(0, 10000)).ToArray(), "normal");
        // The name is read back from Verses instead of keeping the fallback, so the loaded or
        // newly created verse decides every path and seed below.
        currentVerseName = Verses.CurrentVerse.verseName;
        _camera = Camera.main;
        // An orthographic size of 10 shows 20 world units from the bottom edge to the top edge.
        _camera.orthographic = true;
        _camera.orthographicSize = 10f;
        // Keeps x and y and sets z to -10; LoadCameraPosition may replace the whole position a few
        // lines later.
        _camera.transform.position = new Vector3(_camera.transform.position.x, _camera.transform.position.y, -10f);
        _camera.clearFlags = CameraClearFlags.SolidColor;
        _camera.backgroundColor = new Color(0.01f, 0.01f, 0.03f, 1f);

        // Must come after the verse name is settled and before the Create and Generate calls
        // below, since rng, star cell hashes, the galactic texture and the nebula layout all
        // derive from verse.seed.
        verse = Verses.LoadVerse(currentVerseName);
        rng = new Random(HashSeed(verse.seed));
        LoadCameraPosition();
        // Syncing after the saved position is applied makes the first frame's camera delta zero;
        // otherwise parallax and nebulae would jump by the whole distance from the default
        // position.
        _lastCamPos = _camera.transform.position;

        // Panels start hidden with progress 0, so the first selection slides them in from
        // off-screen.
        starPanel.SetActive(false);
        planetPanel.SetActive(false);
        _starPanelT = 0f;
        _planetPanelT = 0f;

        CreateGalacticBackground();
        CreateBackgroundLayers();
        GenerateNebulae();
        CreateSelectionRing();
    }
    /* ============================================================ */

    void Update()
    {
        // Guards frames before Start has run, or after the main camera has gone.
        if (_camera == null) return;

        // Input and camera easing run first, so this frame's camera move is already applied when
        // stars are spawned and culled and when the backgrounds follow.
        HandleDrag();
        HandleKeyboard();
        HandleZoom();
        AnimateCamera();

        UpdateStars();
        AnimatePlanets();
        AnimateSelectionRing();
        AnimatePanels();
        // The nebulae read the camera move before AnimateParallax takes it in.
        AnimateNebulae();
        AnimateParallax();
        // Runs after every camera change of this frame, so the background quad is centred and
        // sized on the final view.
        UpdateGalacticBackground();
        // Clicks are ignored while the camera eases toward a star, so a second selection cannot
        // start mid-flight; a click on the frame the ease ends is still accepted.
        if (Input.GetMouseButtonDown(0) && !_camAnimating)
            HandleClick();
    }

    /* ================= Background layers ================= */

    GameObject[] _bgLayers;
    /// <summary>
    /// The per-layer arrays here and in CreateBackgroundLayers are indexed 0 to 2 and must have
    /// BG_LAYER_COUNT entries.
    /// </summary>
    const int BG_LAYER_COUNT = 3;
    // Parallax multipliers — lower = slower background
    float[] _bgLayerParallax = { 0.02f, 0.05f, 0.1f };
    /// <summary>
    /// Camera position at the end of the previous AnimateParallax; AnimateNebulae reads it before
    /// it is updated, so both use the same delta.
    /// </summary>
    Vector3 _lastCamPos;

    /// <summary>
    /// Builds three static dot fields of 300, 150 and 60 dots spread over a 200 by 200 square
    /// around the origin; later layers have fewer but larger and more opaque dots.
    /// </summary>
    void CreateBackgroundLayers()
    {
        _bgLayers = new GameObject[BG_LAYER_COUNT];

        int[] dotCounts = { 300, 150, 60 };
        float[] dotAlphas = { 0.25f, 0.45f, 0.65f };
        float[] sizesMax = { 0.04f, 0.07f, 0.13f };

        // The fixed seed keeps this generator apart from the verse generator, so the dot fields
        // are identical in every verse and do not advance rng.
        System.Random rng = new System.Random(42);

        for (int layer = 0; layer < BG_LAYER_COUNT; layer++)
        {
            GameObject root = new GameObject($"BgLayer_{layer}");
            // Roots sit at z -5, -4.5 and -4; parallax moves the root, and the dots stay fixed
            // inside it.
            root.transform.position = new Vector3(0, 0, -5 + (layer * 0.5f));
            _bgLayers[layer] = root;

            for (int i = 0; i < dotCounts[layer]; i++)
            {
                float x = (float)(rng.NextDouble() * 200 - 100);
                float y = (float)(rng.NextDouble() * 200 - 100);
                // Example for layer 2: size falls between 0.02 and 0.15 units and alpha between
                // 0.05 and 0.70.
                float size = (float)(rng.NextDouble() * sizesMax[layer] + 0.02f);
                float alpha = (float)(rng.NextDouble() * dotAlphas[layer] + 0.05f);

                // Tiny coloured dot
                Color col = Color.HSVToRGB(
                    (float)(rng.NextDouble() * 0.15 + 0.55), // blue-teal hue range
                    0.3f,
                    1.0f
                );
                col.a = alpha;

                // The third argument is the sorting order, truncated to int in CreateSimpleCircle,
                // so the layers draw at -4, -3 and -3; false picks the sharper falloff.
                GameObject dot = CreateSimpleCircle(size, col, -4f + layer * 0.5f, false);
                dot.transform.SetParent(root.transform, false);
                dot.transform.localPosition = new Vector3(x, y, 0);
            }
        }
    }

    /// <summary>
    /// Each layer moves by its fraction of the camera's movement: with 0.1, a 10-unit pan moves the
    /// layer 1 unit the same way, so on screen it shifts 9 units while the stars shift 10.
    /// </summary>
    void AnimateParallax()
    {
        if (_bgLayers == null) return;
        Vector3 camDelta = _camera.transform.position - _lastCamPos;
        // Updates the shared last position; AnimateNebulae has to run before this in a frame, or
        // its delta would be zero.
        _lastCamPos = _camera.transform.position;
        for (int i = 0; i < BG_LAYER_COUNT; i++)
        {
            if (_bgLayers[i] == null) continue;
            _bgLayers[i].transform.position += camDelta * _bgLayerParallax[i];
        }
    }
    /* ================= Selection ring ================= */

    void CreateSelectionRing()
    {
        // One reusable looping line of 64 points, hidden until a star is selected;
        // AnimateSelectionRing places its points every frame.
        _selectionRing = new GameObject("SelectionRing");
        LineRenderer lr = _selectionRing.AddComponent<LineRenderer>();
        lr.positionCount = 64;
        lr.loop = true;
        lr.widthMultiplier = 0.06f;
        // World-space points let the ring sit directly around selectedStarPos without being
        // parented to the star.
        lr.useWorldSpace = true;

        // The gradient follows the point order, so rotating the points below also spins the
        // cyan-purple pattern.
        Gradient g = new Gradient();
        g.SetKeys(
            new GradientColorKey[] {
                new GradientColorKey(new Color(0.2f, 1f, 0.9f), 0f),
                new GradientColorKey(new Color(0.7f, 0.2f, 1f), 0.5f),
                new GradientColorKey(new Color(0.2f, 1f, 0.9f), 1f),
            },
            new GradientAlphaKey[] {
                new GradientAlphaKey(0.9f, 0f),
                new GradientAlphaKey(0.9f, 1f),
            }
        );
        lr.colorGradient = g;

        Material m = new Material(Shader.Find("Sprites/Default"));
        lr.material = m;

        _selectionRing.SetActive(false);
    }

    void AnimateSelectionRing()
    {
        // Runs every frame and hides the ring as soon as the selection is cleared.
        if (selectedStar == null)
        {
            _selectionRing.SetActive(false);
            return;
        }
        _selectionRing.SetActive(true);
        _ringPulseT += Time.deltaTime * STAR_PULSE_SPEED;
        float pulse = 1f + Mathf.Sin(_ringPulseT) * STAR_PULSE_AMOUNT;
        // Example: 0.55 × 1.5 = 0.825; with the pulse between 0.93 and 1.07, the radius swings
        // from about 1.12 to 1.23 units.
        float ringRadius = STAR_BASE_SIZE * SELECTED_STAR_SCALE * pulse + 0.35f;

        LineRenderer lr = _selectionRing.GetComponent<LineRenderer>();
        int n = lr.positionCount;
        for (int i = 0; i < n; i++)
        {
            float angle = (float)i / n * Mathf.PI * 2f;
            lr.SetPosition(i,
                selectedStarPos + new Vector3(Mathf.Cos(angle), Mathf.Sin(angle)) * ringRadius
            );
        }

        // Rotate the ring by animating positions with an angular offset
        float rotationOffset = _ringPulseT * 0.3f;
        for (int i = 0; i < n; i++)
        {
            // The offset counts whole turns, so the ring turns once each time _ringPulseT grows by
            // about 3.33, which is roughly every 2.4 s.
            float angle = ((float)i / n + rotationOffset) * Mathf.PI * 2f;
            lr.SetPosition(i,
                selectedStarPos + new Vector3(Mathf.Cos(angle), Mathf.Sin(angle)) * ringRadius
            );
        }

        // Scale the selected star's glow
        if (selectedStar != null)
        {
            // The scale swings ±6% around the selected size of 0.825 and takes over from the scale
            // SelectStar set.
            float keep = STAR_BASE_SIZE * SELECTED_STAR_SCALE * (1f + Mathf.Sin(_ringPulseT) * 0.06f);
            selectedStar.transform.localScale = Vector3.one * keep;
        }
    }

    /* ================= Drag pan (mouse) ================= */

    void HandleDrag()
    {
        // The right mouse button starts and ends a drag.
        if (Input.GetMouseButtonDown(1))
        {
            _dragging = true;
            _lastMousePos = Input.mousePosition;
        }
        if (Input.GetMouseButtonUp(1)) _dragging = false;

        if (!_dragging) return;

        // Turning both mouse positions into world points and moving by their difference keeps the
        // world point under the cursor fixed, whatever the zoom.
        float dist = Mathf.Abs(_camera.transform.position.z);
        Vector3 prev = _camera.ScreenToWorldPoint(new Vector3(_lastMousePos.x, _lastMousePos.y, dist));
        Vector3 curr = _camera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, dist));
        _camera.transform.position += prev - curr;

        _lastMousePos = Input.mousePosition;
        // Dragging cancels any running camera ease, so the two cannot fight over the position.
        _camAnimating = false;
    }

    /* ================= Keyboard pan ================= */

    void HandleKeyboard()
    {
        // Raw axes give -1, 0 or 1 without smoothing.
        Vector3 dir = new Vector3(
            Input.GetAxisRaw("Horizontal"),
            Input.GetAxisRaw("Vertical"),
            0f
        );
        if (dir != Vector3.zero)
        {
            _camAnimating = false;
            // Normalizing keeps diagonal movement as fast as straight movement.
            _camera.transform.position += dir.normalized * keyboardSpeed * Time.deltaTime;
        }
    }

    /* ================= Scroll zoom ================= */

    void HandleZoom()
    {
        float scroll = Input.GetAxis("Mouse ScrollWheel");
        // Ignores tiny wheel values so the size is not rewritten every frame.
        if (Mathf.Abs(scroll) < 0.001f) return;
        // Example: a scroll of 0.1 shrinks the size by 0.3; the size is held between 3 and 30.
        // Zooming does not cancel an ease, so AnimateCamera overrides it until the ease ends.
        _camera.orthographicSize = Mathf.Clamp(
            _camera.orthographicSize - scroll * 3f, 3f, 30f
        );
    }

    /* ================= Camera animation helpers ================= */

    void BeginCameraAnim(Vector3 targetPos, float targetSize)
    {
        _camStartPos = _camera.transform.position;
        // Keeps the current z, so the ease only slides the camera in x and y.
        _camTargetPos = new Vector3(targetPos.x, targetPos.y, _camera.transform.position.z);
        _camStartSize = _camera.orthographicSize;
        _camTargetSize = targetSize;
        _camAnimT = 0f;
        _camAnimating = true;
    }

    void AnimateCamera()
    {
        if (!_camAnimating) return;
        // Example: at 60 fps each frame adds about 0.0256, so the ease completes in about 39
        // frames.
        _camAnimT += Time.deltaTime / CAM_ANIM_DURATION;
        float t = EaseInOutCubic(_camAnimT);
        _camera.transform.position = Vector3.Lerp(_camStartPos, _camTargetPos, t);
        _camera.orthographicSize = Mathf.Lerp(_camStartSize, _camTargetSize, t);
        // _camAnimT usually passes 1 on the last frame; the eased value is clamped, and this
        // branch pins the exact target and stops the animation.
        if (_camAnimT >= 1f)
        {
            _camAnimating = false;
            _camera.transform.position = _camTargetPos;
            _camera.orthographicSize = _camTargetSize;
        }
    }

    /* ================= Panel slide-in animation ================= */

    void ShowStarPanel()
    {
        // Only activates the panel and raises the flag; AnimatePanels drives the slide from the
        // current progress.
        starPanel.SetActive(true);
        _starPanelVisible = true;
    }

    void HideStarPanel()
    {
        // Lowering the flag first stops AnimatePanels from pushing toward 1 while the coroutine
        // pulls toward 0.
        _starPanelVisible = false;
        StartCoroutine(HideStarPanelAnim());
    }

    void ShowPlanetPanel()
    {
        planetPanel.SetActive(true);
        _planetPanelVisible = true;
    }

    void HidePlanetPanel()
    {
        _planetPanelVisible = false;
        StartCoroutine(HidePlanetPanelAnim());
    }

    IEnumerator HideStarPanelAnim()
    {
        // Starts from the current progress, so a half-shown panel slides back from where it is,
        // and the panel is switched off only at the end.
        float start = _starPanelT;
        float elapsed = 0f;
        while (elapsed < PANEL_ANIM_DURATION)
        {
            elapsed += Time.deltaTime;
            _starPanelT = Mathf.Lerp(start, 0f, elapsed / PANEL_ANIM_DURATION);
            ApplyPanelTransform(starPanel, _starPanelT);
            yield return null;
        }
        _starPanelT = 0f;
        starPanel.SetActive(false);
    }

    IEnumerator HidePlanetPanelAnim()
    {
        // Mirrors HideStarPanelAnim for the planet panel and its own progress value.
        float start = _planetPanelT;
        float elapsed = 0f;
        while (elapsed < PANEL_ANIM_DURATION)
        {
            elapsed += Time.deltaTime;
            _planetPanelT = Mathf.Lerp(start, 0f, elapsed / PANEL_ANIM_DURATION);
            ApplyPanelTransform(planetPanel, _planetPanelT);
            yield return null;
        }
        _planetPanelT = 0f;
        planetPanel.SetActive(false);
    }

    void AnimatePanels()
    {
        // Each frame adds deltaTime / 0.35, so a full slide in from 0 takes 0.35 s.
        if (_starPanelVisible && _starPanelT < 1f)
        {
            _starPanelT = Mathf.MoveTowards(_starPanelT, 1f, Time.deltaTime / PANEL_ANIM_DURATION);
            ApplyPanelTransform(starPanel, _starPanelT);
        }
        if (_planetPanelVisible && _planetPanelT < 1f)
        {
            _planetPanelT = Mathf.MoveTowards(_planetPanelT, 1f, Time.deltaTime / PANEL_ANIM_DURATION);
            ApplyPanelTransform(planetPanel, _planetPanelT);
        }
    }

    void ApplyPanelTransform(GameObject panel, float t)
    {
        // EaseOutBack first reaches 1 at t ≈ 0.37 and rises above it after that; Mathf.Lerp clamps
        // its input, so the panel reaches its resting x after about 0.13 s while the fade
        // continues.
        float ease = EaseOutBack(t);
        RectTransform rt = panel.GetComponent<RectTransform>();
        if (rt == null) return;
        // Panel slides in from the right
        float xOff = Mathf.Lerp(rt.rect.width + 20f, 0f, ease);
        // At progress 0 the x offset is the panel's width plus 20, and at progress 1 it is 0; y is
        // left unchanged.
        rt.anchoredPosition = new Vector2(-xOff, rt.anchoredPosition.y);

        // Fade via CanvasGroup if present
        CanvasGroup cg = panel.GetComponent<CanvasGroup>();
        // The alpha follows progress linearly, unlike the eased position.
        if (cg != null) cg.alpha = Mathf.Lerp(0f, 1f, t);
    }

    /* ================= Warp effect (entering planet) ================= */

    IEnumerator PlayWarpEffect(Vector3 from, Vector3 to)
    {
        _doingWarp = true;
        // Twenty-four streaks radiate at 15° steps, with hues from 0.5 to just under 0.8.
        int streakCount = 24;
        List<GameObject> streaks = new List<GameObject>();

        for (int i = 0; i < streakCount; i++)
        {
            float angle = (float)i / streakCount * Mathf.PI * 2f;
            Vector3 dir = new Vector3(Mathf.Cos(angle), Mathf.Sin(angle), 0f);
            GameObject streak = new GameObject("WarpStreak");
            LineRenderer r = streak.AddComponent<LineRenderer>();
            r.positionCount = 2;
            r.widthMultiplier = 0.04f;
            r.useWorldSpace = true;
            r.material = new Material(Shader.Find("Sprites/Default"));
            Color sc = Color.HSVToRGB((float)i / streakCount * 0.3f + 0.5f, 0.7f, 1f);
            r.startColor = sc;
            r.endColor = new Color(sc.r, sc.g, sc.b, 0f);
            streaks.Add(streak);
        }

        float elapsed = 0f;
        while (elapsed < WARP_STREAK_DURATION)
        {
            elapsed += Time.deltaTime;
            float t = elapsed / WARP_STREAK_DURATION;
            Vector3 camPos = _camera.transform.position;
            // Length grows with the cube of progress: at half time 0.125 × 6 = 0.75 units, and 6
            // units at the end.
            float length = EaseInCubic(t) * 6f;

            for (int i = 0; i < streakCount; i++)
            {
                float angle = (float)i / streakCount * Mathf.PI * 2f;
                Vector3 dir = new Vector3(Mathf.Cos(angle), Mathf.Sin(angle), 0f);
                LineRenderer r = streaks[i].GetComponent<LineRenderer>();
                // Both ends are re-read from the camera every frame, so the burst stays centred
                // while the camera eases toward the star.
                r.SetPosition(0, camPos + dir * 0.1f);
                r.SetPosition(1, camPos + dir * length);
                Color c = r.startColor;
                // Only the start alpha fades with time; the end colour already has alpha 0.
                c.a = Mathf.Clamp01(1f - t);
                r.startColor = c;
            }

            yield return null;
        }

        foreach (GameObject s in streaks) Destroy(s);
        _doingWarp = false;
    }

    /* ================= Camera save/load ================= */

    void LoadCameraPosition()
    {
        // camera.json in the verse folder holds the position saved by VisitPlanet, z included;
        // with no file the position set in Start stays.
        string path = Path.Combine(Verses.VersesRootPath, currentVerseName, "camera.json");
        if (!File.Exists(path)) return;
        Vector3 pos = JsonUtility.FromJson<Vector3>(File.ReadAllText(path));
        _camera.transform.position = pos;
    }

    void SaveCamera()
    {
        string path = Path.Combine(Verses.VersesRootPath, currentVerseName, "camera.json");
        // Overwrites any earlier save. File.WriteAllText throws if the verse folder does not
        // exist.
        File.WriteAllText(path, JsonUtility.ToJson(_camera.transform.position));
    }

    /* ================= Star Chunk System ================= */

    void UpdateStars()
    {
        // Viewport corners (0,0) and (1,1) give the world rectangle that is on screen.
        Vector3 min = _camera.ViewportToWorldPoint(Vector3.zero);
        Vector3 max = _camera.ViewportToWorldPoint(Vector3.one);

        // Example: camera at the origin, size 10, aspect 16:9: x spans ±17.8, so cells -2 to 2; y
        // spans ±10, so cells -1 to 1. Ceil on the upper bound usually adds a cell beyond the top
        // and right edges.
        int minX = Mathf.FloorToInt(min.x / STAR_SPACING);
        int maxX = Mathf.CeilToInt(max.x / STAR_SPACING);
        int minY = Mathf.FloorToInt(min.y / STAR_SPACING);
        int maxY = Mathf.CeilToInt(max.y / STAR_SPACING);

        // Collects every cell in view, so the second pass can find stars that have scrolled out.
        HashSet<Vector2Int> needed = new HashSet<Vector2Int>();

        for (int x = minX; x <= maxX; x++)
        {
            for (int y = minY; y <= maxY; y++)
            {
                Vector2Int c = new Vector2Int(x, y);
                needed.Add(c);
                // Empty cells never enter activeStars, so SpawnStar tests them again every frame;
                // the seeded roll gives the same empty result each time.
                if (!activeStars.ContainsKey(c))
                    SpawnStar(c);
            }
        }

        List<Vector2Int> remove = new List<Vector2Int>();
        // The selected star stays while it is selected, for its planets and the visit.
        foreach (var pair in activeStars)
            if (!needed.Contains(pair.Key) && pair.Value != selectedStar) remove.Add(pair.Key);

        foreach (Vector2Int c in remove)
        {
            // Destroying the star also removes its children: glow circles, spikes and collider. The
            // textures, sprites and materials made for them are not in the tree and go by hand.
            foreach (var sr in activeStars[c].GetComponentsInChildren<SpriteRenderer>()) { Destroy(sr.sprite.texture); Destroy(sr.sprite); }
            foreach (var lr in activeStars[c].GetComponentsInChildren<LineRenderer>()) Destroy(lr.sharedMaterial);
            Destroy(activeStars[c]);
            activeStars.Remove(c);
        }
    }

    void SpawnStar(Vector2Int cell)
    {
        // Seeded only by the cell and the verse seed, so a culled cell spawns the same star, name
        // and twinkle again. The order of draws below is part of that result, and adding or moving
        // a draw changes every star.
        Random r = new Random(Hash(cell.x, cell.y));
        // About 35% of cells stay empty.
        if (r.NextDouble() < 0.35) return;

        // Example: cell (2, -1) with draws 0.5 and 0.25 gives (24 + 3, -12 + 1.5) = (27, -10.5).
        Vector2 pos = new Vector2(
            cell.x * STAR_SPACING + (float)(r.NextDouble() * STAR_RADIUS),
            cell.y * STAR_SPACING + (float)(r.NextDouble() * STAR_RADIUS)
        );

        // The list is fetched on every spawn, and the system is picked uniformly by the cell's
        // generator.
        List<SystemArtifact> systems =
            ArtifactManager.Instance.GetAll<SystemArtifact>().ToList();

        SystemArtifact sys = systems[r.Next(systems.Count)];

        // Build star with a soft glow: large transparent outer rings,
        // medium mid-glow, and a brighter inner core.
        Color baseCol = sys.Color;
        GameObject star = CreateGlowStar(STAR_BASE_SIZE, baseCol);
        // The position is a Vector2, so stars sit at z = 0.
        star.transform.position = pos;
        star.tag = "Star";
        star.name = GenerateStarName(r);

        // StarRuntime carries the system to SelectStar, GeneratePlanets and VisitPlanet.
        StarRuntime sr = star.AddComponent<StarRuntime>();
        sr.system = sys;

        StarTwinkle twinkle = star.AddComponent<StarTwinkle>();
        // Twinkle speed falls between 0.5 and 2.0, and its amount between 0.05 and 0.20.
        twinkle.speed = (float)(r.NextDouble() * 1.5f + 0.5f);
        twinkle.amount = (float)(r.NextDouble() * 0.15f + 0.05f);
        twinkle.baseScale = STAR_BASE_SIZE;

        activeStars[cell] = star;
    }


    Color PickStarColor(Random r)
    {
        // Colors scaled to HDR-like values (>1)
        double roll = r.NextDouble();
        // The thresholds are cumulative: blue 5%, blue-white 8%, white 12%, then yellow-white,
        // yellow and orange at 20% each, and red 15%. A roll of 0.3 gives yellow-white.
        if (roll < 0.05)
            return new Color(0.6f, 0.7f, 1.0f) * 3f;  // blue supergiant
        if (roll < 0.13)
            return new Color(0.7f, 0.8f, 1.0f) * 3f;  // blue-white
        if (roll < 0.25)
            return new Color(1.0f, 1.0f, 0.95f) * 3f;  // white
        if (roll < 0.45)
            return new Color(1.0f, 0.95f, 0.7f) * 3f;  // yellow-white (sun-like)
        if (roll < 0.65)
            return new Color(1.0f, 0.9f, 0.4f) * 3f;  // yellow
        if (roll < 0.85)
            return new Color(1.0f, 0.65f, 0.20f) * 3f;  // orange
        return new Color(1.0f, 0.25f, 0.10f) * 3f;  // red dwarf
    }

    /* ================= Click / Selection ================= */

    void HandleClick()
    {
        // With an orthographic camera the x and y of this point are exact whatever the mouse z.
        Vector3 mouse = _camera.ScreenToWorldPoint(Input.mousePosition);
        // A zero-length 2D raycast reports the collider that contains the point, if there is one.
        RaycastHit2D hit = Physics2D.Raycast(mouse, Vector2.zero);
        if (!hit) return;

        // Branches on the tags set in SpawnStar and GeneratePlanets; a click on anything else or
        // on empty space leaves the selection as it is.
        if (hit.collider.CompareTag("Star"))
        {
            // Clicking the selected star again does nothing, so its planets are not rebuilt with
            // fresh draws.
            if (hit.collider.gameObject == selectedStar) return;
            SelectStar(hit.collider.gameObject);
            return;
        }

        if (hit.collider.CompareTag("Planet"))
        {
            SelectPlanet(hit.collider.GetComponent<PlanetRuntime>());
        }
    }

    void SelectStar(GameObject star)
    {
        // Puts the previous star back to base size; AnimateSelectionRing scales only the current
        // selection.
        if (selectedStar != null && selectedStar != star)
            selectedStar.transform.localScale = Vector3.one * STAR_BASE_SIZE;

        selectedStar = null;
        selectedPlanet = null;
        // Both panels are told to hide even if already hidden, and ClearPlanets has to run before
        // GeneratePlanets, which appends to the parallel lists.
        HideStarPanel();
        HidePlanetPanel();
        ClearPlanets();

        selectedStar = star;
        selectedStarPos = star.transform.position;

        // The camera eases to the star at size 7 while the warp burst plays around the camera.
        BeginCameraAnim(star.transform.position, CAM_ZOOM_SELECTED);
        StartCoroutine(PlayWarpEffect(_camera.transform.position, star.transform.position));

        StarRuntime sr = star.GetComponent<StarRuntime>();
        systemNameText.text = star.name;
        systemTypeText.text = sr.system.name;
        systemDescriptionText.text = sr.system.description;
        // The 0.39 s wait is longer than PANEL_ANIM_DURATION, so the hide started above has
        // usually switched the panel off before it reappears with the new text.
        StartCoroutine(ShowStarPanelDelayed());
        // AnimateSelectionRing takes over this scale from the next frame.
        star.transform.localScale = Vector3.one * STAR_BASE_SIZE * SELECTED_STAR_SCALE;
        GeneratePlanets(star);
    }

    IEnumerator ShowStarPanelDelayed()
    {
        yield return new WaitForSeconds(0.39f);
        ShowStarPanel();
    }

    /* ================= Planet Generation ================= */

    void GeneratePlanets(GameObject star)
    {
        // Gives 1 to 10 planets, since Next excludes its upper bound. The count, types, angles,
        // sizes, colours and speeds all come from the shared rng, so a star reselected later can
        // show a different set.
        int count = rng.Next(1, 11);
        SystemArtifact sys = star.GetComponent<StarRuntime>().system;

        List<PlanetArtifact> planets = new List<PlanetArtifact>();
        // Only planet artifacts that list this system's id are candidates.
        foreach (var p in ArtifactManager.Instance.GetAll<PlanetArtifact>())
            if (p.systems.Contains(sys.id))
                planets.Add(p);

        planetOrbitRadii.Clear();
        planetOrbitAngles.Clear();
        planetOrbitSpeeds.Clear();

        for (int i = 0; i < count; i++)
        {
            PlanetArtifact artifact = PickByRarity(planets);

            // Use a fixed orbital distance pattern on a 2D circle
            float orbitRadius = 2.2f + i * 1.7f;
            // Example: the third planet (i = 2) orbits at 2.2 + 3.4 = 5.6 units; a tenth planet
            // would orbit at 17.5.
            float angle = (float)(rng.NextDouble() * Mathf.PI * 2);

            Vector3 pos = star.transform.position +
                          new Vector3(
                              Mathf.Cos(angle) * orbitRadius,
                              Mathf.Sin(angle) * orbitRadius,
                              0f
                          );

            // Planet size: small sphere glow, sizes vary a little per planet
            float planetSize = PLANET_BASE_SIZE * (0.8f + (float)(rng.NextDouble() * 0.6f));

            // Color derived from the star's color with a slight variation so the
            // planet family feels coordinated, not like a random rainbow.
            float hueShift = (float)((rng.NextDouble() - 0.5f) * 0.15f);
            // (hue, sat, val) triple so we can recombine with a shifted hue
            float sh, ss, sv;
            // The system hue is shifted by up to ±0.075, and saturation is kept at 0.2 or more, so
            // a grey star still gives tinted planets.
            Color.RGBToHSV(sys.Color, out sh, out ss, out sv);
            Color planetCol = Color.HSVToRGB(sh + hueShift, ss * 0.8f + 0.2f, sv);

            // Size is 0.8 to 1.4 times 0.28, about 0.22 to 0.39 units.
            GameObject planet = CreateGlowPlanet(planetSize, planetCol);
            planet.transform.position = pos;
            planet.tag = "Planet";

            PlanetRuntime pr = planet.AddComponent<PlanetRuntime>();
            pr.asset = artifact;
            pr.planetName = star.name + " " + Roman(i + 1);
            // The seed depends only on the two names, not on rng, so a planet with the same name
            // and system always gets the same seed; stars sharing a name and system give their
            // planets identical seeds.
            pr.seed = PlanetSeed(pr.planetName, sys.name);

            spawnedPlanets.Add(planet);

            // Orbit speed for smooth 2D circular motion: slower for distant planets
            float planetSpeed = PLANET_ORBIT_SPEED / Mathf.Sqrt(orbitRadius * 0.5f);
            // Example: at 2.2 units, 0.18 / √1.1 ≈ 0.172 rad/s; at 17.5 units, about 0.061; either
            // is then scaled by 0.8 to 1.2.
            planetSpeed *= (float)(rng.NextDouble() * 0.4f + 0.8f);

            // Appended in the same order as spawnedPlanets, so AnimatePlanets can index all four
            // lists by i.
            planetOrbitRadii.Add(orbitRadius);
            planetOrbitAngles.Add(angle);
            planetOrbitSpeeds.Add(planetSpeed);

            DrawFancyOrbit(star.transform.position, orbitRadius, sys.Color);

            // Spawn with a little pop-in animation
            StartCoroutine(PlanetSpawnAnim(planet, i * 0.08f));
        }
    }

    int PlanetSeed(string uniqueName, string starType)
    {
        // Example: "A_B" gives ((17·31 + 65)·31 + 95)·31 + 66 = 571923; longer strings overflow
        // and wrap, so the seed can be negative.
        string data = uniqueName + "_" + starType;

        int hash = 17;

        foreach (char c in data)
        {
            hash = hash * 31 + c;
        }

        return hash;
    }

    IEnumerator PlanetSpawnAnim(GameObject planet, float delay)
    {
        // The target is read before zeroing; it is the unit scale set by CreateGlowPlanet.
        Vector3 target = planet.transform.localScale;
        planet.transform.localScale = Vector3.zero;
        yield return new WaitForSeconds(delay);

        // ClearPlanets may destroy the planet while it grows; the animation then ends.
        float t = 0f;
        while (t < 1f && planet != null)
        {
            // Growth takes 0.3 s; Vector3.Lerp clamps, so EaseOutBack's rise above 1 is cut and
            // full size is reached after about 0.11 s.
            t += Time.deltaTime / 0.3f;
            planet.transform.localScale = Vector3.Lerp(Vector3.zero, target, EaseOutBack(t));
            yield return null;
        }
        if (planet != null) planet.transform.localScale = target;
    }

    void AnimatePlanets()
    {
        // Orbits freeze when nothing is selected.
        if (selectedStar == null) return;
        for (int i = 0; i < spawnedPlanets.Count; i++)
        {
            // Planets are destroyed only in ClearPlanets, together with the orbit lists, so index
            // i still matches them.
            if (spawnedPlanets[i] == null) continue;
            planetOrbitAngles[i] += planetOrbitSpeeds[i] * Time.deltaTime;
            float angle = planetOrbitAngles[i];
            float radius = planetOrbitRadii[i];
            // Positions come from the cached selectedStarPos, not from the star's current
            // transform.
            Vector3 pos = selectedStarPos + new Vector3(Mathf.Cos(angle) * radius, Mathf.Sin(angle) * radius, 0f);
            spawnedPlanets[i].transform.position = pos;
        }
    }

    void DrawFancyOrbit(Vector3 center, float radius, Color baseColor)
    {
        GameObject go = new GameObject("Orbit");
        // Tracked so that ClearPlanets destroys it along with the planets.
        spawnedOrbits.Add(go);

        LineRenderer lr = go.AddComponent<LineRenderer>();
        lr.positionCount = ORBIT_SEGMENTS;
        lr.loop = true;
        lr.widthMultiplier = ORBIT_WIDTH;
        lr.useWorldSpace = true;

        Gradient g = new Gradient();

        // Create a pastel version of the base color for the orbit
        float s, v, h;
        Color.RGBToHSV(baseColor, out h, out s, out v);
        // Cuts saturation to 40% and raises value to full, for a pastel tint of the star colour.
        Color pastel = Color.HSVToRGB(h, s * 0.4f, 1f);
        pastel.a = 0.3f;

        // Alpha runs 0.05, 0.35, 0.05, 0.35, 0.05 along the loop; since the points start at angle
        // 0, each orbit is brightest at its top and bottom.
        g.SetKeys(
            new GradientColorKey[] {
                new GradientColorKey(pastel, 0f),
                new GradientColorKey(pastel, 1f),
            },
            new GradientAlphaKey[] {
                new GradientAlphaKey(0.05f, 0f),
                new GradientAlphaKey(0.35f, 0.25f),
                new GradientAlphaKey(0.05f, 0.5f),
                new GradientAlphaKey(0.35f, 0.75f),
                new GradientAlphaKey(0.05f, 1f),
            }
        );
        lr.colorGradient = g;

        Material m = new Material(Shader.Find("Sprites/Default"));
        lr.material = m;

        for (int i = 0; i < ORBIT_SEGMENTS; i++)
        {
            float angle = (float)i / ORBIT_SEGMENTS * Mathf.PI * 2f;
            // Drawn once around the centre; it never moves, just like the fixed selectedStarPos.
            lr.SetPosition(i, center + new Vector3(Mathf.Cos(angle), Mathf.Sin(angle)) * radius);
        }
    }

    void ClearPlanets()
    {
        // Destroy takes effect at the end of the frame while the lists empty now; PlanetSpawnAnim
        // checks for the destroyed planet.
        foreach (GameObject p in spawnedPlanets) Destroy(p);
        foreach (GameObject o in spawnedOrbits) Destroy(o);
        spawnedPlanets.Clear();
        spawnedOrbits.Clear();
        planetOrbitRadii.Clear();
        planetOrbitAngles.Clear();
        planetOrbitSpeeds.Clear();
    }

    /* ================= Planet selection ================= */

    void SelectPlanet(PlanetRuntime p)
    {
        // Kept for VisitPlanet. The panel name comes from generation, and the type and description
        // come from the artifact.
        selectedPlanet = p;
        planetNameText.text = p.planetName;
        planetTypeText.text = p.asset.planetName;
        planetDescriptionText.text = p.asset.description;
        ShowPlanetPanel();
    }

    public void VisitPlanet()
    {
        // Does nothing until a planet has been clicked; selectedStar is then also set, since
        // planets exist only around a selection.
        if (selectedPlanet == null) return;
        PlanetData data = new PlanetData();
        data.planetName = selectedPlanet.planetName;
        data.seed = selectedPlanet.seed;
        data.artifactid = selectedPlanet.asset.id;
        StarRuntime sr = selectedStar.GetComponent<StarRuntime>();
        data.starartifactid = sr.system.id;
        string path = Path.Combine(Path.Combine(Verses.VersesRootPath, currentVerseName), "currentPlanet.json");
        // Writes pretty-printed JSON with the name, seed, planet artifact id and system id,
        // overwriting any earlier file.
        File.WriteAllText(path, JsonUtility.ToJson(data, true));
        // Saved so that coming back to this scene reopens the same view through
        // LoadCameraPosition.
        SaveCamera();
        StartCoroutine(WarpAndLoadScene());
    }

    IEnumerator WarpAndLoadScene()
    {
        _doingWarp = true;
        float elapsed = 0f;
        // Thirty-six wider streaks with hues from 0.45 to just under 0.95, each fading to white at
        // its outer end.
        int streakCount = 36;
        List<GameObject> streaks = new List<GameObject>();

        for (int i = 0; i < streakCount; i++)
        {
            float angle = (float)i / streakCount * Mathf.PI * 2f;
            Vector3 dir = new Vector3(Mathf.Cos(angle), Mathf.Sin(angle), 0f);
            GameObject streak = new GameObject("WarpStreak");
            LineRenderer r = streak.AddComponent<LineRenderer>();
            r.positionCount = 2;
            r.widthMultiplier = 0.06f;
            r.useWorldSpace = true;
            r.material = new Material(Shader.Find("Sprites/Default"));
            Color sc = Color.HSVToRGB((float)i / streakCount * 0.5f + 0.45f, 0.8f, 1f);
            r.startColor = sc;
            r.endColor = Color.white;
            streaks.Add(streak);
        }

        while (elapsed < 0.8f)
        {
            elapsed += Time.deltaTime;
            // p is progress over 0.8 s; the background lerp below goes from 0 to 1 as p goes from
            // 0.7 to 0.8 (0.56 s to 0.64 s), then stays white.
            float p = elapsed / 0.8f;
            // Example: at half time 0.125 × 25 ≈ 3.1 units, and 25 units at the end.
            float len = EaseInCubic(p) * 25f;
            Vector3 camPos = _camera.transform.position;
            for (int i = 0; i < streakCount; i++)
            {
                float angle = (float)i / streakCount * Mathf.PI * 2f;
                Vector3 dir = new Vector3(Mathf.Cos(angle), Mathf.Sin(angle), 0f);
                LineRenderer r = streaks[i].GetComponent<LineRenderer>();
                r.SetPosition(0, camPos);
                r.SetPosition(1, camPos + dir * len);
            }
            // Fade background as we warp
            _camera.backgroundColor = Color.Lerp(
                new Color(0.01f, 0.01f, 0.03f),
                Color.white,
                Mathf.Clamp01((p - 0.7f) * 10f)
            );
            yield return null;
        }

        foreach (var s in streaks) if (s != null) Destroy(s);
        // Loading the scene replaces this one and destroys every generated object in it.
        SceneManager.LoadScene("World");
    }

    /* ================= Helpers ================= */

    /* ============================================================ */
    /*  Background galactic nebula (full-screen mesh + texture)     */
    /* ============================================================ */
    GalacticBackground _galacticBg;

    void CreateGalacticBackground()
    {
        GameObject bgGo = new GameObject("GalacticBG");
        // A quad from -1 to 1 is rescaled every frame by UpdateGalacticBackground to fill the
        // view.
        MeshFilter mf = bgGo.AddComponent<MeshFilter>();
        MeshRenderer mr = bgGo.AddComponent<MeshRenderer>();

        Mesh mesh = new Mesh();
        mesh.vertices = new Vector3[]
        {
            new Vector3(-1, -1, 0),
            new Vector3( 1, -1, 0),
            new Vector3(-1,  1, 0),
            new Vector3( 1,  1, 0),
        };
        mesh.triangles = new int[] { 0, 2, 1, 2, 3, 1 };
        mesh.uv = new Vector2[]
        {
            new Vector2(0,0), new Vector2(1,0),
            new Vector2(0,1), new Vector2(1,1),
        };
        mesh.RecalculateNormals();
        mf.mesh = mesh;

        Material m = new Material(Shader.Find("Sprites/Default"));
        // Render queue 1000 and sorting order -100 put it in the background queue, behind
        // everything else drawn here.
        m.renderQueue = 1000;
        mr.material = m;
        mr.sortingOrder = -100;

        // A blank 2×2 texture fills the slot until BuildGalacticTexture finishes.
        Texture2D tex = new Texture2D(2, 2, TextureFormat.RGBA32, false);
        m.mainTexture = tex;

        _galacticBg = bgGo.AddComponent<GalacticBackground>();
        _galacticBg.cam = _camera;

        // A 512×512 texture is built over many frames; XOR with a constant gives a seed that
        // differs from rng's but is still fixed per verse.
        StartCoroutine(BuildGalacticTexture(bgGo, 512, HashSeed(verse.seed) ^ 0xC0FFEE));
    }

    void UpdateGalacticBackground()
    {
        if (_galacticBg == null) return;
        float sz = _camera.orthographicSize;
        // Because the quad spans -1 to 1, scaling by half-height (size) and half-width (size ×
        // aspect) covers the view exactly at any zoom.
        float width = sz * _camera.aspect;
        // Placed 9 units in front of the camera along z.
        _galacticBg.transform.position = new Vector3(_camera.transform.position.x, _camera.transform.position.y, _camera.transform.position.z + 9f);
        _galacticBg.transform.localScale = new Vector3(width, sz, 1f);
    }

    IEnumerator BuildGalacticTexture(GameObject go, int res, int seed)
    {
        // Every pixel is computed on the CPU into an array and the texture is made once at the
        // end; yielding every 6 rows spreads the 512 rows over about 86 frames.
        System.Random rng = new System.Random(seed);
        Color32[] px = new Color32[res * res];

        // Seven octave offsets per field: two fields for the warp and three for the colour
        // channels.
        Vector2[] offR = new Vector2[7];
        Vector2[] offG = new Vector2[7];
        Vector2[] offB = new Vector2[7];
        Vector2[] offW = new Vector2[7];
        Vector2[] offW2 = new Vector2[7];
        for (int i = 0; i < 7; i++)
        {
            offR[i] = new Vector2((float)(rng.NextDouble() * 400 - 200), (float)(rng.NextDouble() * 400 - 200));
            offG[i] = new Vector2((float)(rng.NextDouble() * 400 - 200), (float)(rng.NextDouble() * 400 - 200));
            offB[i] = new Vector2((float)(rng.NextDouble() * 400 - 200), (float)(rng.NextDouble() * 400 - 200));
            offW[i] = new Vector2((float)(rng.NextDouble() * 400 - 200), (float)(rng.NextDouble() * 400 - 200));
            offW2[i] = new Vector2((float)(rng.NextDouble() * 400 - 200), (float)(rng.NextDouble() * 400 - 200));
        }

        // Twenty random points in texture space drive the cellular highlights.
        Vector2[] wc = new Vector2[20];
        for (int i = 0; i < 20; i++)
            wc[i] = new Vector2((float)rng.NextDouble(), (float)rng.NextDouble());

        // Band direction in 0 to π, since a line through the centre covers every orientation in
        // half a turn; hueShift rotates the whole palette.
        float angle = (float)(rng.NextDouble() * Mathf.PI);
        float cosB = Mathf.Cos(angle), sinB = Mathf.Sin(angle);
        float hueShift = (float)rng.NextDouble();

        for (int y = 0; y < res; y++)
        {
            float py = (float)y / res;
            for (int x = 0; x < res; x++)
            {
                float px2 = (float)x / res;
                // Coordinates centred on the texture, from -0.5 to 0.5.
                float wx = px2 - 0.5f, wy = py - 0.5f;

                // --- Domain-warped FBM for swirly organic structure ---
                float warpFreq = 1.8f;
                // Two fields give a displacement; sampling the same fields again at the displaced
                // point and offsetting once more (q) bends the channel noise into swirls.
                float warpX = FbmSample(wx * warpFreq, wy * warpFreq, offW, 7, 2.5f, 2f, 0.5f);
                float warpY = FbmSample(wx * warpFreq, wy * warpFreq, offW2, 7, 2.5f, 2f, 0.5f);
                float warpStrength = 0.35f;
                float warpedX = FbmSample((wx + warpX * warpStrength) * warpFreq, (wy + warpY * warpStrength) * warpFreq, offW, 7, 2.5f, 2f, 0.5f);
                float warpedY = FbmSample((wx + warpX * warpStrength) * warpFreq, (wy + warpY * warpStrength) * warpFreq, offW2, 7, 2.5f, 2f, 0.5f);

                float qx = wx + warpedX * 0.4f;
                float qy = wy + warpedY * 0.4f;

                // Each channel samples at its own scale and offset, so the three sets of blobs do
                // not line up.
                float nR = FbmSample(qx * 1.6f, qy * 1.6f, offR, 7, 2.8f, 2.1f, 0.48f);
                float nG = FbmSample(qx * 1.3f + 0.5f, qy * 1.3f + 0.3f, offG, 7, 2.4f, 2.0f, 0.5f);
                float nB = FbmSample(qx * 2.0f - 0.3f, qy * 2.0f - 0.7f, offB, 7, 3.2f, 2.2f, 0.46f);

                // --- Cellular highlights ---
                float wMin = float.MaxValue;
                for (int i = 0; i < 20; i++)
                {
                    float dx = px2 - wc[i].x, dy = py - wc[i].y;
                    float dist = dx * dx + dy * dy;
                    if (dist < wMin) wMin = dist;
                }
                // bright drops to 0 at distance 1/3.5 ≈ 0.29 from the nearest point, and starGlow
                // at 0.25; near the points red and green dim while blue lifts.
                float bright = 1f - Mathf.Clamp01(Mathf.Sqrt(wMin) * 3.5f);
                float starGlow = Mathf.Clamp01(1f - Mathf.Sqrt(wMin) * 4f);

                // --- Directional glow band ---
                float aniDir = wx * cosB + wy * sinB;
                // Example: 0.2 from the band's centre line, exp(−18 × 0.04) ≈ 0.49.
                float pulse = Mathf.Exp(-aniDir * aniDir * 18f);

                // --- Soft channel curves ---
                nR = Mathf.Clamp01(nR * 1.4f - 0.2f);
                nG = Mathf.Clamp01(nG * 1.2f - 0.2f);
                nB = Mathf.Clamp01(nB * 1.3f - 0.25f);

                nR = Mathf.Clamp01(nR + pulse * 0.55f);
                nG = Mathf.Clamp01(nG + pulse * 0.25f);

                nR *= (1f - starGlow * 0.7f);
                nG *= (1f - starGlow * 0.6f);
                nB = Mathf.Clamp01(nB + bright * 0.2f);

                // --- Ambient glow fade at edges ---
                float edgeFade = Mathf.Exp(-(wx * wx + wy * wy) * 1.2f);
                // Example: at a corner (r² = 0.5) edgeFade is exp(−0.6) ≈ 0.55, so red keeps 0.3 +
                // 0.33 = 0.63 of its value; at the centre it keeps 0.9.
                nR *= 0.3f + edgeFade * 0.6f;
                nG *= 0.25f + edgeFade * 0.55f;
                nB *= 0.2f + edgeFade * 0.65f;

                // --- Color ---
                float hR = hueShift % 1f;
                // The three channel hues are a third of a turn apart.
                float hG = (hueShift + 0.33f) % 1f;
                float hB = (hueShift + 0.67f) % 1f;

                Color cR = Color.HSVToRGB(hR, 0.85f, 1f) * nR;
                Color cG = Color.HSVToRGB(hG, 0.75f, 1f) * nG;
                Color cB = Color.HSVToRGB(hB, 0.9f, 1f) * nB;

                Color col = cR + cG + cB;
                float boost = 0.45f;
                col *= boost;
                // Alpha follows the strongest channel, with a floor of 0.03 so no pixel is fully
                // clear.
                float alpha = Mathf.Clamp01(Mathf.Max(nR, Mathf.Max(nG, nB)) * 0.85f);
                alpha = Mathf.Max(alpha, 0.03f);
                px[y * res + x] = new Color32(
                    (byte)Mathf.Clamp(col.r * 255, 0, 255),
                    (byte)Mathf.Clamp(col.g * 255, 0, 255),
                    (byte)Mathf.Clamp(col.b * 255, 0, 255),
                    (byte)(alpha * 255));
            }
            if (y % 6 == 0) yield return null;
        }

        // Unity's null check is true for a destroyed object, so a background removed in the
        // meantime gets no texture.
        if (go == null) yield break;
        Texture2D tex = new Texture2D(res, res, TextureFormat.RGBA32, false);
        tex.filterMode = FilterMode.Bilinear;
        tex.wrapMode = TextureWrapMode.Clamp;
        tex.SetPixels32(px);
        // Passing true for makeNoLongerReadable uploads the pixels and frees the CPU copy.
        tex.Apply(false, true);
        MeshRenderer mr = go.GetComponent<MeshRenderer>();
        if (mr != null) mr.material.mainTexture = tex;
    }

    /// <summary>
    /// Each octave's frequency is lacunarity times the previous one and its amplitude persistence
    /// times the previous one, shifted by its own offset. From 0.5 with persistence 0.5, seven
    /// octaves sum to at most 1 − 1/128 ≈ 0.99. offsets needs at least octaves entries.
    /// </summary>
    static float FbmSample(float x, float y, Vector2[] offsets, int octaves, float freq, float lacunarity, float persistence)
    {
        float value = 0f, amp = 0.5f;
        for (int o = 0; o < octaves; o++)
        {
            value += ValueNoise(x * freq + offsets[o].x, y * freq + offsets[o].y) * amp;
            freq *= lacunarity;
            amp *= persistence;
        }
        return value;
    }

    GameObject CreateGlowStar(float size, Color col)
    {
        GameObject go = new GameObject("Star");
        Color col2 = new Color(col.r, col.g, col.b, 0.18f);
        // Halos at 4.5, 2.8 and 1.6 times size, with alpha 0.18, 0.38 and 0.65 on sorting orders 7
        // to 9, sit under the solid core on order 10.
        GameObject outerRing = CreateSimpleCircle(size * 4.5f, col2, 7f, true);
        outerRing.transform.SetParent(go.transform, false);
        Color col3 = new Color(col.r, col.g, col.b, 0.38f);
        GameObject midRing = CreateSimpleCircle(size * 2.8f, col3, 8f, true);
        midRing.transform.SetParent(go.transform, false);
        Color col4 = new Color(col.r * 1.3f, col.g * 1.3f, col.b * 1.3f, 0.65f);
        GameObject innerRing = CreateSimpleCircle(size * 1.6f, col4, 9f, true);
        innerRing.transform.SetParent(go.transform, false);
        // Doubles the tint and mixes in 45% white, so the core reads close to white.
        Color coreCol = Color.Lerp(col * 2f, Color.white, 0.45f);
        coreCol.a = 1.0f;
        GameObject core = CreateSimpleCircle(size, coreCol, 10f, false);
        core.transform.SetParent(go.transform, false);
        AddDiffractionSpikes(go, size, col);
        CircleCollider2D cc = go.AddComponent<CircleCollider2D>();
        // Circle sprites are 1 unit across at scale 1, so size/2 matches the core's edge;
        // SELECTED_STAR_SCALE grows the hit area with the star.
        cc.radius = size * 0.5f;
        go.transform.localScale = Vector3.one;
        return go;
    }

    void AddDiffractionSpikes(GameObject parent, float size, Color col)
    {
        // Two lines cross at the centre, reaching 6 × size each way; alpha is 0 at the tips and
        // 0.8 in the middle.
        float spikeLen = size * 6.0f;
        float spikeWidth = 0.03f;
        Color spikeCol = new Color(col.r, col.g, col.b, 0.55f);
        for (int s = 0; s < 2; s++)
        {
            GameObject spike = new GameObject("Spike");
            spike.transform.SetParent(parent.transform, false);
            LineRenderer lr = spike.AddComponent<LineRenderer>();
            lr.positionCount = 2;
            lr.widthMultiplier = spikeWidth;
            // Local space lets the spikes move and scale with the star.
            lr.useWorldSpace = false;
            lr.material = new Material(Shader.Find("Sprites/Default"));
            Gradient g = new Gradient();
            g.SetKeys(
                new GradientColorKey[] {
                    new GradientColorKey(spikeCol, 0f),
                    new GradientColorKey(spikeCol, 1f),
                },
                new GradientAlphaKey[] {
                    new GradientAlphaKey(0f, 0f),
                    new GradientAlphaKey(0.8f, 0.5f),
                    new GradientAlphaKey(0f, 1f),
                }
            );
            lr.colorGradient = g;
            if (s == 0) { lr.SetPosition(0, new Vector3(-spikeLen, 0, 0)); lr.SetPosition(1, new Vector3(spikeLen, 0, 0)); }
            else { lr.SetPosition(0, new Vector3(0, -spikeLen, 0)); lr.SetPosition(1, new Vector3(0, spikeLen, 0)); }
        }
    }

    GameObject CreateGlowPlanet(float size, Color col)
    {
        GameObject go = new GameObject("Planet");
        Color col2 = new Color(col.r, col.g, col.b, 0.3f);
        // Halos at 2.5 and 1.4 times size sit under a body at 2.2 times the tint, topped by a
        // small white highlight on order 11.
        GameObject outer = CreateSimpleCircle(size * 2.5f, col2, 7f, true);
        outer.transform.SetParent(go.transform, false);
        Color col3 = new Color(col.r * 1.2f, col.g * 1.2f, col.b * 1.2f, 0.55f);
        GameObject mid = CreateSimpleCircle(size * 1.4f, col3, 8f, true);
        mid.transform.SetParent(go.transform, false);
        Color colBody = col * 2.2f;
        colBody.a = 1f;
        GameObject body = CreateSimpleCircle(size, colBody, 10f, false);
        body.transform.SetParent(go.transform, false);
        Color highCol = new Color(1f, 1f, 1f, 0.7f);
        GameObject high = CreateSimpleCircle(size * 0.25f, highCol, 11f, false);
        high.transform.SetParent(go.transform, false);
        // The highlight is offset up and left by a fifth of the planet size.
        high.transform.localPosition = new Vector3(-size * 0.2f, size * 0.2f, 0f);
        CircleCollider2D cc = go.AddComponent<CircleCollider2D>();
        // A radius of size/2 matches the body sprite's edge.
        cc.radius = size * 0.5f;
        go.transform.localScale = Vector3.one;
        return go;
    }

    /* ============================================================ */
    /*  Simple circle via sprite + color                             */
    /* ============================================================ */
    GameObject CreateSimpleCircle(float size, Color col, float sortOrder, bool radialFade)
    {
        GameObject go = new GameObject("Circle");
        SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
        // Each call makes its own texture and sprite, which is why UpdateStars destroys them for
        // culled stars; radialFade picks the softer falloff of 1.5.
        sr.sprite = GenerateCircleSprite(ORBIT_SEGMENTS, radialFade ? 1.5f : 2.8f);
        sr.color = col;
        // The float sorting order is truncated toward zero.
        sr.sortingOrder = (int)sortOrder;
        go.transform.localScale = Vector3.one * size;
        return go;
    }

    Sprite GenerateCircleSprite(int resolution, float falloff = 2f)
    {
        Texture2D tex = new Texture2D(resolution, resolution, TextureFormat.RGBA32, false);
        tex.filterMode = FilterMode.Bilinear;
        Vector2 center = Vector2.one * resolution / 2f;
        float r = resolution / 2f;
        for (int y = 0; y < resolution; y++)
        {
            for (int x = 0; x < resolution; x++)
            {
                float dist = Vector2.Distance(new Vector2(x, y), center);
                // Example at half the radius: falloff 2.8 gives 0.5^2.8 ≈ 0.14, and 1.5 gives
                // about 0.35; outside the inscribed circle alpha is 0.
                float alpha = Mathf.Clamp01(1f - dist / r);
                alpha = Mathf.Pow(alpha, falloff);
                tex.SetPixel(x, y, new Color(1f, 1f, 1f, alpha));
            }
        }
        tex.Apply();
        // Pixels per unit equal the resolution, so the sprite is one world unit wide and its scale
        // equals its diameter.
        return Sprite.Create(tex, new Rect(0, 0, resolution, resolution), Vector2.one * 0.5f, resolution);
    }

    /* ---- Easing functions ---- */

    float EaseInOutCubic(float t)
    {
        t = Mathf.Clamp01(t);
        // Example: 0.25 gives 0.0625, 0.5 gives 0.5 and 0.75 gives 0.9375.
        return t < 0.5f ? 4 * t * t * t : 1 - Mathf.Pow(-2 * t + 2, 3) / 2;
    }

    float EaseOutBack(float t)
    {
        t = Mathf.Clamp01(t);
        const float c1 = 1.70158f;
        const float c3 = c1 + 1f;
        // Rises past 1 from t ≈ 0.37, peaks at about 1.1 near t ≈ 0.58, and returns to exactly 1
        // at t = 1.
        return 1 + c3 * Mathf.Pow(t - 1, 3) + c1 * Mathf.Pow(t - 1, 2);
    }

    float EaseInCubic(float t)
    {
        t = Mathf.Clamp01(t);
        return t * t * t;
    }

    /* ---- Planet rarity selection ---- */
    PlanetArtifact PickByRarity(List<PlanetArtifact> list)
    {
        int total = 0;
        foreach (var p in list) total += p.rarity;

        // Example: rarities 5, 3 and 2 give a total of 10; a roll of 6 leaves 1 after the first
        // and -2 after the second, so the second wins. Each artifact wins with probability rarity
        // / total.
        int roll = rng.Next(total);

        foreach (var p in list)
        {
            roll -= p.rarity;
            if (roll < 0) return p;
        }

        // Reached when every rarity is 0: the roll is 0 and never drops below 0.
        return list[0];
    }


    string GenerateStarName(Random r)
    {
        // The name table is looked up by its id on every call.
        NameArtifact data =
            ArtifactManager.Instance.GetAll<NameArtifact>()
                .ToList()
                .Find(n => n.id == "star_names");

        if (data == null)
            return "Unnamed Star";

        // The draws come from the cell's generator, so a star's name is fixed by its cell and
        // verse.
        string a =
            data.group1[r.Next(data.group1.Count)];

        string b =
            data.group2[r.Next(data.group2.Count)];

        string c =
            data.group3[r.Next(data.group3.Count)];

        // False = no spaces ("NovaJuno5")
        // True  = spaced    ("Nova Juno 5")
        return data.useSpaces
            ? a + " " + b + " " + c
            : a + b + c;
    }

    int Hash(int x, int y)
    {
        // Mixes the cell coordinates with the verse seed in wrapping int arithmetic, so the same
        // cell usually differs between verses.
        return x * 73856093 ^ y * 19349663 ^ HashSeed(verse.seed);
    }

    int HashSeed(int[] s)
    {
        int h = 17;
        // Example: {1, 2} gives 17·31 + 1 = 528, then 528·31 + 2 = 16370; order matters.
        foreach (int v in s) h = h * 31 + v;
        return h;
    }

    string Roman(int n)
    {
        string[] r = { "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X" };
        return r[Mathf.Clamp(n - 1, 0, 9)];
    }

    /* ============================================================ */
    /*  Nebula background layer                                      */
    /*                                                               */
    /*  Drifting, colourful nebula clouds. Each nebula is a large    */
    /*  mesh quad with a procedurally generated soft blob texture    */
    /*  (layered noise with a radial falloff, coloured with a        */
    /*  two-tone palette). They sit at z = -9 and follow the camera  */
    /*  with a slight parallax.                                      */
    /* ============================================================ */
    const int NEBULA_COUNT = 40;
    const float NEBULA_PARALLAX = 0.015f;  // very slow — reads as a distant layer
    const float NEBULA_DRIFT_SPEED = 0.004f;  // gentle constant drift
    private List<NebulaRenderer> _nebulae = new List<NebulaRenderer>();

    void GenerateNebulae()
    {
        // Seeded from the verse, so a verse always gets the same 40 nebulae; XOR with a constant
        // separates this stream from the others.
        System.Random rng = new System.Random((int)(HashSeed(verse.seed) ^ 0xDEADBEEF));

        for (int i = 0; i < NEBULA_COUNT; i++)
        {
            // Centres fall within ±300 units; after that, nebulae move only by parallax and drift.
            float cx = (float)(rng.NextDouble() * 600 - 300);
            float cy = (float)(rng.NextDouble() * 600 - 300);

            // Pick two related hue values for a two-tone palette
            float hueA = (float)rng.NextDouble();
            // Hue B sits 0.10 to 0.35 of a turn after A, wrapped into [0, 1).
            float hueB = (hueA + (float)(rng.NextDouble() * 0.25 + 0.10)) % 1f;

            // Side length is 22 to 77 units, and peak alpha 0.22 to 0.67.
            float size = (float)(rng.NextDouble() * 55 + 22);
            float angle = (float)(rng.NextDouble() * 360);
            float alpha = (float)(rng.NextDouble() * 0.45 + 0.22);
            // Each texture seed is drawn here, in loop order, so the coroutines running later
            // cannot change what this generator produces.
            int seed = rng.Next();

            // --- Build the quad mesh ---
            GameObject nebGO = CreateNebulaQuad(size, alpha);
            nebGO.transform.position = new Vector3(cx, cy, -9f);
            nebGO.transform.rotation = Quaternion.Euler(0f, 0f, angle);
            nebGO.name = $"Nebula_{i}";

            NebulaRenderer nr = nebGO.AddComponent<NebulaRenderer>();
            nr.driftAngle = (float)(rng.NextDouble() * Mathf.PI * 2);
            nr.parallaxFrac = NEBULA_PARALLAX;
            nr.driftSpeed = NEBULA_DRIFT_SPEED;
            _nebulae.Add(nr);

            // Spread texture generation across frames to avoid a slideshow
            int texSize = 256;
            // All 40 coroutines run side by side, each taking about res / 8 frames.
            StartCoroutine(BuildNebulaTexture(nebGO, texSize, seed, hueA, hueB, alpha));
        }
    }

    GameObject CreateNebulaQuad(float size, float alpha)
    {
        GameObject go = new GameObject("NebulaQuad");
        MeshFilter mf = go.AddComponent<MeshFilter>();
        MeshRenderer mr = go.AddComponent<MeshRenderer>();

        Mesh mesh = new Mesh();
        // Vertices at ±size/2 make size the side length of the quad.
        float h = size * 0.5f;
        mesh.vertices = new Vector3[]
        {
            new Vector3(-h, -h, 0), new Vector3(h, -h, 0),
            new Vector3(-h, h, 0),  new Vector3(h, h, 0),
        };
        mesh.triangles = new int[] { 0, 2, 1, 2, 3, 1 };
        mesh.uv = new Vector2[]
        {
            new Vector2(0,0), new Vector2(1,0),
            new Vector2(0,1), new Vector2(1,1),
        };
        mesh.RecalculateNormals();
        mf.mesh = mesh;

        Material m = new Material(Shader.Find("Sprites/Default"));
        m.renderQueue = 2900; // behind stars (stars are ~3000)
        mr.material = m;
        // Sorting order -5 places nebulae above the galactic background's -100.
        mr.sortingOrder = -5;

        // placeholder texture — replaced by coroutine
        Texture2D tex = new Texture2D(4, 4, TextureFormat.RGBA32, false);
        m.mainTexture = tex;

        return go;
    }

    /// <summary>Generates soft-blob nebula pixels and assigns them to the object's mesh renderer.</summary>
    IEnumerator BuildNebulaTexture(GameObject go, int res, int seed,
                                           float hueA, float hueB, float alpha)
    {
        // Follows the same pattern as BuildGalacticTexture: pixels go into an array, yielding
        // every 8 rows, then one texture is made and swapped in.
        System.Random rng = new System.Random(seed);
        Color32[] pixels = new Color32[res * res];

        // Several noise layers of random offsets
        Vector2[] offsets = new Vector2[6];
        for (int i = 0; i < 6; i++)
            offsets[i] = new Vector2((float)(rng.NextDouble() * 200 - 100),
                                     (float)(rng.NextDouble() * 200 - 100));

        // Worley cell centres for "clouds"
        Vector2[] cellCentres = new Vector2[12];
        for (int i = 0; i < 12; i++)
            cellCentres[i] = new Vector2((float)rng.NextDouble(), (float)rng.NextDouble());

        Color colA = Color.HSVToRGB(hueA, 0.7f, 1f);
        Color colB = Color.HSVToRGB(hueB, 0.5f, 1f);

        int rowsPerFrame = 8;  // pixel rows processed per frame — tune to taste

        for (int y = 0; y < res; y++)
        {
            float fy = (float)y / res;
            for (int x = 0; x < res; x++)
            {
                float fx = (float)x / res;
                float cx = fx - 0.5f, cy = fy - 0.5f;

                // --- Layered fBm ---
                float n = 0f;
                float amp = 0.5f;
                float freq = 2.8f;
                float lac = 2.1f;
                float pers = 0.48f;
                // Six octaves from frequency 2.8 with persistence 0.48 keep n below 0.5 · (1 −
                // 0.48⁶) / 0.52 ≈ 0.95.
                for (int o = 0; o < 6; o++)
                {
                    float xx = cx * freq + offsets[o].x;
                    float yy = cy * freq + offsets[o].y;
                    n += ValueNoise(xx, yy) * amp;
                    freq *= lac;
                    amp *= pers;
                }

                // --- Worley distance (cloud blobs) ---
                float wMin = float.MaxValue;
                for (int i = 0; i < 12; i++)
                {
                    float dx = fx - cellCentres[i].x;
                    float dy = fy - cellCentres[i].y;
                    float dist = dx * dx + dy * dy;
                    if (dist < wMin) wMin = dist;
                }
                float worley = Mathf.Sqrt(wMin) * 2.2f;
                float blob = Mathf.Clamp01(n * 1.6f - 0.3f);
                blob *= Mathf.Clamp01(1f - worley * 0.7f + n * 0.4f);

                // radial falloff: fade nebula towards the edges so the sky stays readable
                float edgeFade = Mathf.Clamp01(1f - (cx * cx + cy * cy) * 4.5f);
                // edgeFade reaches 0 at about 0.47 from the centre (a squared distance of 1/4.5),
                // and squaring softens the rim, so the quad's corners are always clear.
                blob *= edgeFade * edgeFade;
                // Near-zero pixels are written as transparent black and skip the colour work.
                if (blob < 0.01f)
                {
                    pixels[y * res + x] = new Color32(0, 0, 0, 0);
                    continue;
                }

                // Colour blend — creates a two-tone look
                // that shifts between the palette's hue poles
                float tn = Mathf.Clamp01(n * 1.8f - 0.2f);  // colour-separator noise
                Color col = Color.Lerp(colA, colB, tn);

                // Boost brightness in the core of blobs for a glowy look
                col = Color.Lerp(col, Color.white, blob * 0.25f);

                // Alpha is blob times the nebula's own alpha; colour channels stay within 1
                // because both palette colours have value 1 and the white lerp keeps them in
                // range.
                byte outAlpha = (byte)(blob * alpha * 255);
                pixels[y * res + x] = new Color32(
                    (byte)(col.r * 255), (byte)(col.g * 255), (byte)(col.b * 255), outAlpha);
            }
            if (y % rowsPerFrame == 0) yield return null;
        }

        if (go == null) yield break;

        Texture2D tex = new Texture2D(res, res, TextureFormat.RGBA32, false);
        tex.filterMode = FilterMode.Bilinear;
        tex.wrapMode = TextureWrapMode.Clamp;
        tex.SetPixels32(pixels);
        tex.Apply(false, true);

        MeshRenderer mr = go.GetComponent<MeshRenderer>();
        if (mr != null) mr.material.mainTexture = tex;
    }

    /// <summary>Simple hash-based value noise in [0,1].</summary>
    static float ValueNoise(float x, float y)
    {
        // FloorToInt keeps the fractional parts in [0, 1) for negative inputs as well.
        int ix = Mathf.FloorToInt(x), iy = Mathf.FloorToInt(y);
        float fx = x - ix, fy = y - iy;
        // cubic smoothing
        float sx = fx * fx * (3 - 2 * fx), sy = fy * fy * (3 - 2 * fy);
        // Example: at (0.5, 0), sx = 0.5 and sy = 0, so the result is the average of the lattice
        // values at (0,0) and (1,0).
        float a = Lattice(ix, iy), b = Lattice(ix + 1, iy);
        float c = Lattice(ix, iy + 1), d = Lattice(ix + 1, iy + 1);
        return Mathf.Lerp(Mathf.Lerp(a, b, sx), Mathf.Lerp(c, d, sx), sy);
    }

    /// <summary>Per-lattice-point noise in [0,1].</summary>
    static float Lattice(int x, int y)
    {
        int n = x * 1619 + y * 31337;
        n = (n >> 13) ^ n;
        n = n * (n * n * 15731 + 789221) + 1376312589;
        // Masking the sign bit and dividing by int.MaxValue maps the wrapped integer hash into [0,
        // 1].
        return (n & 0x7FffFFff) / (float)2147483647;
    }

    void AnimateNebulae()
    {
        if (_nebulae == null) return;
        Vector3 camDelta = _camera.transform.position - _lastCamPos;
        // Example: a 100-unit pan moves every nebula 1.5 units along with the camera; drift adds
        // 0.004 units per second in each nebula's own direction.
        foreach (var nr in _nebulae)
        {
            if (nr == null) continue;
            // Parallax: nebula moves with camera but slower
            nr.transform.position += new Vector3(camDelta.x * nr.parallaxFrac,
                                                  camDelta.y * nr.parallaxFrac, 0f);
            // Drift: slow drift in a random direction
            nr.transform.position += new Vector3(
                Mathf.Cos(nr.driftAngle) * nr.driftSpeed * Time.deltaTime,
                Mathf.Sin(nr.driftAngle) * nr.driftSpeed * Time.deltaTime,
                0f);
        }
    }
}
