using UnityEngine;
using UnityEngine.Tilemaps;
using MapGen;

/// <summary>
/// [SENSORY FOCUS]
/// Applies professional-grade post-processing overlays to the main camera.
/// Simulates Vignette (Focus), Bloom Haze (Atmospheric Depth), and Chromatic Accents.
/// </summary>
public sealed class LightOverlay : MonoBehaviour
{
    public Camera cam;
    
    public Color nightColor = new Color(0.02f, 0.04f, 0.15f, 0.92f);
    public Color goldenHourColor = new Color(1f, 0.45f, 0.1f, 0.4f);
    public float bloomIntensity = 0.3f;
    [Range(0, 1f)] public float grainIntensity = 0.05f;

    private Tilemap tilemap;
    private SpriteRenderer screenOverlay;
    private SpriteRenderer vignetteOverlay;
    private SpriteRenderer bloomHaze;
    private SpriteRenderer chromaticLayer;
    private SpriteRenderer goldenFlare;
    
    private Texture2D overlayTex;
    private Texture2D vignetteTex;
    private Texture2D hazeTex;
    private Texture2D grainTex;
    private Texture2D flareTex;

    private const int RES = 512; // High-end asset resolution
    private float internalTimer = 0;

    void Start()
    {
        if (cam == null) cam = Camera.main;
        
        CreateScreenOverlay();
        CreateVignette();
        CreateBloomHaze();
        CreateGoldenFlare();
        CreateChromaticLayer();
        
        if (MapBox.instance != null)
        {
            tilemap = MapBox.instance.tilemap;
        }
    }

    void LateUpdate()
    {
        // Needs both the camera and LightEngine.Instance; the overlays stay where they were while
        // either is missing.
        if (cam == null || LightEngine.Instance == null) return;
        internalTimer += Time.deltaTime;
        
        FollowCamera();
        
        float sun = LightEngine.Instance.Intensity;
        // Only ShortMode follows the day cycle; every other mode, or no RenderModeSystem at all,
        // passes full daylight so the night tint and terrain dimming stay off.
        float daylight = (RenderModeSystem.Instance != null && RenderModeSystem.Instance.CurrentMode == GameRenderMode.ShortMode) ? sun : 1f;

        ApplyAtmospherics(daylight);
    }

    void ApplyAtmospherics(float sun)
    {
        // Here sun is the mode-adjusted value, not the raw LightEngine intensity.
        float night = 1f - sun;
        
        // -- 1. Vignette / Focus --
        // Deepens at the edges as night descends
        float vignetteStrength = Mathf.PerlinNoise(internalTimer * 0.5f, 0) * 0.05f * night; // Subtle Pulse
        // The Perlin pulse is scaled by night, so it is zero in full day and only wobbles
        // overlayAlpha at night.
        float overlayAlpha = Mathf.Clamp01(night + vignetteStrength);
        
        // -- 2. Screen Overlay --
        // Tints the scene from the star color toward the night color.
        Color sys = LightEngine.Instance.systemStarColor;
        // The day end has zero alpha, so the star hue only shows through as the lerp moves toward
        // nightColor.
        Color tintColor = Color.Lerp(new Color(sys.r, sys.g, sys.b, 0), nightColor, overlayAlpha);
        screenOverlay.color = tintColor;
        screenOverlay.sortingLayerName = "Lighting"; // Ensure sorting works
        screenOverlay.sortingOrder = 0;

        // Never drops below 0.15, so some edge shading stays even at noon.
        float vignetteAlpha = Mathf.Lerp(0.15f, 0.7f, overlayAlpha);
        vignetteOverlay.color = new Color(0, 0, 0, vignetteAlpha); // Visible shading in day/dusk, stronger focus at night

        // -- 3. Chromatic Accent --
        // Cinematic blue/magenta shifts at night - making it feel 'High Focus'
        chromaticLayer.color = new Color(0.1f, 0.02f, 0.05f, vignetteAlpha * 0.5f);
        
        // -- 4. Golden Flare --
        // Follows the sun intensity
        float flareStrength = LightEngine.Instance.Intensity;
        // Uses the raw LightEngine intensity rather than the mode-adjusted value, so the flare
        // still follows the sun in every render mode.
        goldenFlare.color = new Color(sys.r, sys.g, sys.b, flareStrength * 0.3f);
        
        // -- 5. Bloom/Haze --
        float hazeAlpha = Mathf.Lerp(0f, bloomIntensity, overlayAlpha);
        bloomHaze.color = new Color(nightColor.r, nightColor.g, nightColor.b, hazeAlpha);

        if (tilemap != null && LightEngine.Instance != null)
        {
            // We boost the star color intensity by 1.1x.
            Color boostedSys = sys * 1.1f;
            
            // Ensure the base night-to-day lerp still protects the day mode.
            Color finalTile = Color.Lerp(new Color(0.15f, 0.2f, 0.35f), boostedSys, sun);
            // Exponents below 1 lift the channels; a smaller exponent on red and green than on
            // blue warms mid-tones slightly. Values above 1 from the 1.1 boost are pushed slightly
            // up.
            finalTile.r = Mathf.Pow(finalTile.r, 0.85f);
            finalTile.g = Mathf.Pow(finalTile.g, 0.85f);
            finalTile.b = Mathf.Pow(finalTile.b, 0.95f);
            tilemap.color = finalTile;
        }
    }

    void CreateGoldenFlare()
    {
        flareTex = new Texture2D(RES, RES);
        Color[] px = new Color[RES * RES];
        for (int y = 0; y < RES; y++)
        {
            for (int x = 0; x < RES; x++)
            {
                // Distance is measured from the top-right corner and spread over 1.5 × RES, so the
                // glow is brightest in that corner and fades across the square.
                float d = Vector2.Distance(new Vector2(x, y), new Vector2(RES, RES)) / (RES * 1.5f);
                float a = Mathf.Clamp01(1f - Mathf.Pow(d, 0.7f));
                px[y * RES + x] = new Color(1f, 1f, 1f, a);
            }
        }
        flareTex.SetPixels(px); flareTex.Apply();

        GameObject go = new GameObject("Post_GoldenFlare");
        goldenFlare = go.AddComponent<SpriteRenderer>();
        goldenFlare.sprite = Sprite.Create(flareTex, new Rect(0, 0, RES, RES), Vector2.one * 0.5f, RES);
        goldenFlare.sortingOrder = 10002;
    }

    void CreateChromaticLayer()
    {
        GameObject go = new GameObject("Post_Chromatic");
        chromaticLayer = go.AddComponent<SpriteRenderer>();
        // Reuses the vignette texture
        chromaticLayer.sprite = Sprite.Create(vignetteTex, new Rect(0, 0, RES, RES), Vector2.one * 0.5f, RES);
        chromaticLayer.sortingOrder = 9998; // Just below the bloom haze
    }

    void CreateScreenOverlay()
    {
        overlayTex = new Texture2D(1, 1);
        overlayTex.SetPixel(0, 0, Color.white);
        overlayTex.Apply();

        GameObject go = new GameObject("Post_ScreenTint");
        screenOverlay = go.AddComponent<SpriteRenderer>();
        // One pixel at 1 pixel per unit gives a 1×1 unit sprite, so the localScale set in
        // FollowCamera equals its world size.
        screenOverlay.sprite = Sprite.Create(overlayTex, new Rect(0, 0, 1, 1), Vector2.one * 0.5f, 1f);
        screenOverlay.sortingOrder = 10000;
    }

    void CreateVignette()
    {
        vignetteTex = new Texture2D(RES, RES);
        Color[] px = new Color[RES * RES];
        for (int y = 0; y < RES; y++)
        {
            for (int x = 0; x < RES; x++)
            {
                // Alpha is 0 at the centre and reaches 1 at d ≈ 0.91, leaving the corners fully
                // dark.
                float d = Vector2.Distance(new Vector2(x, y), new Vector2(RES/2, RES/2)) / (RES/2);
                // SmoothStep for professional falloff
                float a = Mathf.SmoothStep(0, 1, d * 1.1f); 
                px[y * RES + x] = new Color(0, 0, 0, a);
            }
        }
        vignetteTex.SetPixels(px); vignetteTex.Apply();

        GameObject go = new GameObject("Post_Vignette");
        vignetteOverlay = go.AddComponent<SpriteRenderer>();
        vignetteOverlay.sprite = Sprite.Create(vignetteTex, new Rect(0, 0, RES, RES), Vector2.one * 0.5f, RES);
        vignetteOverlay.sortingOrder = 10001;
    }

    void CreateBloomHaze()
    {
        hazeTex = new Texture2D(RES, RES);
        Color[] px = new Color[RES * RES];
        for (int y = 0; y < RES; y++)
        {
            for (int x = 0; x < RES; x++)
            {
                // Radial Fog
                float d = Vector2.Distance(new Vector2(x, y), new Vector2(RES/2, RES/2)) / (RES/2);
                // The square-root exponent makes alpha drop fast near the centre and slowly toward
                // the rim, reaching zero at d = 1.
                float a = Mathf.Clamp01(1f - Mathf.Pow(d, 0.5f)); // Soft falloff
                px[y * RES + x] = new Color(1, 1, 1, a * 0.5f);
            }
        }
        hazeTex.SetPixels(px); hazeTex.Apply();

        GameObject go = new GameObject("Post_BloomHaze");
        bloomHaze = go.AddComponent<SpriteRenderer>();
        bloomHaze.sprite = Sprite.Create(hazeTex, new Rect(0, 0, RES, RES), Vector2.one * 0.5f, RES);
        bloomHaze.sortingOrder = 9999;
    }

    void FollowCamera()
    {
        Vector3 pPos = cam.transform.position;
        // Pinned to z = 0 instead of the camera's depth, so the overlays stay in front of an
        // orthographic camera placed at a negative z.
        pPos.z = 0;
        
        // Massive Coverage: 2x Orthographic size + enough width to cover any aspect
        float h = cam.orthographicSize * 2f;
        float w = h * cam.aspect;
        Vector3 scale = new Vector3(w, h, 1);

        screenOverlay.transform.position = pPos;
        screenOverlay.transform.localScale = scale;
        
        vignetteOverlay.transform.position = pPos;
        // The 512-pixel sprites are made at RES pixels per unit, one unit wide at scale 1, so these
        // scales are multiples of the view; at 1.25 times the vignette is dark at the corners.
        vignetteOverlay.transform.localScale = Vector3.one * (Mathf.Max(w, h) * 1.25f);
        
        chromaticLayer.transform.position = pPos;
        chromaticLayer.transform.localScale = Vector3.one * (Mathf.Max(w, h) * 1.4f);
        
        bloomHaze.transform.position = pPos;
        bloomHaze.transform.localScale = Vector3.one * (Mathf.Max(w, h) * 2.5f);

        goldenFlare.transform.position = pPos;
        goldenFlare.transform.localScale = scale * 1.5f;
    }
}


[System.Serializable]
public class ResourceDrop { public string itemId; public int amount; }
