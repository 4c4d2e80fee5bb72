using UnityEngine;
using UnityEngine.Tilemaps;
using System.Collections.Generic;
using MapGen;

/// <summary>
/// [SYSTEM ATMOSPHERE]
/// Manages global lighting whispers. 
/// Uses a volumetric-style radial gradient to simulate deep atmospheric glows.
/// Calibrated for 'Aesthetically Pleasant' Sunset/Sunrise transitions.
/// </summary>
public sealed class LightEngine : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awakened LightEngine wins; LightOverlay reads it every
    /// frame and skips all work while it is null.
    /// </summary>
    public static LightEngine Instance;
    
    public Color systemStarColor = Color.white; 
    
    private Vector3 lightDir;
    private float intensity;

    private SpriteRenderer atmosphere;
    private SpriteRenderer sunDisk;
    private SpriteRenderer sunGlow;
    private Tilemap tilemap;
    private SpriteRenderer farPlanet;
    private Gradient dayGradient;
    private Texture2D atmosphereTex;
    
    // Cinematic Flares
    private List<SpriteRenderer> flares = new List<SpriteRenderer>();
    
    // Performance Constants
    private const int AtmosRes = 256; // Low enough for performance, high enough for volume
    private const int SunRes = 128;
    private const int FlareRes = 64;

    /// <summary>
    /// Only meaningful after the first LateUpdate; before that it is the zero vector.
    /// </summary>
    public Vector3 CurrentLightDir => lightDir;
    public float Intensity => intensity;
    public Color StarColor => systemStarColor;

    void Awake() { Instance = this; }

    /// <summary>
    /// Infuse the engine with a specific neon color from a system star.
    /// </summary>
    public void SetStarColor(Color starColor)
    {
        systemStarColor = starColor;
        if (MapBox.instance != null) {
            tilemap = MapBox.instance.tilemap;
            farPlanet = MapBox.instance.farPlanetSprite;
        }
        
        // The gradient captures systemStarColor as its noon key, so the colour must be assigned
        // first.
        CreateGradient();
        CreateAtmosphere();
        // Keep world startup in morning until first focused close call.
        if (Calenda.Instance != null)
            Calenda.Instance.dayTimer = 2.5f;
    }

    /// <summary>
    /// Recalculates the lighting every frame.
    /// </summary>
    void LateUpdate()
    {
        UpdateLighting();
    }

    /// <summary>
    /// Regenerates a celestial body (Sun or Glow) with a specific falloff.
    /// </summary>
    SpriteRenderer CreateCelestialPart(string name, int res, float falloff, float alpha, int sort)
    {
        Texture2D t = new Texture2D(res, res, TextureFormat.RGBA32, false);
        Color[] cols = new Color[res * res];
        Vector2 center = Vector2.one * res * 0.5f;
        float maxDist = res * 0.5f;

        for (int y = 0; y < res; y++)
        {
            for (int x = 0; x < res; x++)
            {
                float d = Vector2.Distance(new Vector2(x, y), center) / maxDist;
                float a = Mathf.Max(0, 1f - d);
                a = Mathf.Pow(a, falloff * 5f);
                cols[y * res + x] = new Color(1, 1, 1, a * alpha);
            }
        }
        t.SetPixels(cols); t.Apply();

        GameObject go = new GameObject(name);
        SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
        sr.sprite = Sprite.Create(t, new Rect(0,0, res, res), Vector2.one * 0.5f, 100);
        sr.sortingOrder = sort;
        go.transform.SetParent(transform);
        return sr;
    }

    /// <summary>
    /// Calculations of the whispering light path.
    /// </summary>
    void UpdateLighting()
    {
        float day = Calenda.GetGlobalCycleProgress();
        // Shifts the cycle so progress 0 puts the sun at the bottom (angle -90°), 0.25 at the
        // horizon and 0.5 at the top; e.g. day 0.5 gives ang = π/2, s = 1.
        float ang = day * Mathf.PI * 2f - Mathf.PI * 0.5f;
        float s = Mathf.Sin(ang);
        float c = Mathf.Cos(ang);
        
        lightDir = new Vector3(c, s, -0.5f).normalized;
        // The +0.2 keeps some light for a while after the sun dips: s = -0.1 still gives 0.1, and
        // full darkness only starts below s = -0.2.
        intensity = Mathf.Clamp01(s + 0.2f);

        // -- Cinematic Transition (Sunset/Sunrise) --
        Color colorBlend = dayGradient.Evaluate(day);
        RenderSettings.ambientLight = colorBlend;
        
        // Propagate into Flares and Atmosphere
        atmosphere.color = colorBlend;
        
        // Unequal x and y radii trace an ellipse 15 wide and 12 tall, placed at z = 10.
        Vector3 sunPos = new Vector3(c * 15, s * 12, 10);
        for (int i = 0; i < flares.Count; i++) {
            // Each flare sits further from the sun toward the origin: factors 0.6, 0.2, -0.2, so
            // the third and later flares land on the opposite side.
            float f = (i + 1) * 0.4f;
            flares[i].transform.position = sunPos * (1f - f);
            // Fades each later flare by 0.2; from the sixth flare (i = 5) on the alpha reaches
            // zero or below.
            Color fcol = systemStarColor; fcol.a = 0.2f * intensity * (1f - i * 0.2f);
            flares[i].color = fcol;
        }

        if (farPlanet != null) {
            // Dims the planet to half brightness at night and full brightness at peak intensity;
            // the alpha stays, so the planet is never see-through.
            Color dim = colorBlend * (0.5f + intensity * 0.5f); dim.a = colorBlend.a;
            farPlanet.color = dim;
        }
    }

    void CreateGradient()
    {
        // We manipulate the Gradient to be more Golden in the 'Golden Hour' (Sunset)
        dayGradient = new Gradient();
        // Night keys at both 0 and 1 make the cycle wrap without a colour jump at midnight.
        dayGradient.SetKeys(
            new GradientColorKey[] {
                new GradientColorKey(new Color(0.01f, 0.01f, 0.03f), 0.0f), // Deep Night
                new GradientColorKey(new Color(0.8f, 0.3f, 0.1f), 0.25f),    // SUNRISE: Orange/Gold
                new GradientColorKey(systemStarColor, 0.5f),                 // NOON: System Color
                new GradientColorKey(new Color(0.8f, 0.2f, 0.1f), 0.75f),    // SUNSET: Deep Orange
                new GradientColorKey(new Color(0.01f, 0.01f, 0.03f), 1.0f)   // NIGHT
            },
            new GradientAlphaKey[] { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) }
        );
    }

    void CreateAtmosphere()
    {
        atmosphereTex = new Texture2D(AtmosRes, AtmosRes, TextureFormat.RGBA32, false);
        atmosphereTex.wrapMode = TextureWrapMode.Clamp;
        
        Color[] cols = new Color[AtmosRes * AtmosRes];
        Vector2 center = Vector2.one * AtmosRes * 0.5f;
        // Normalising by 0.45 of the width rather than 0.5 makes the glow fall off slightly
        // faster, so the edge of the square is further down the curve.
        float res = AtmosRes * 0.45f;

        for (int y = 0; y < AtmosRes; y++)
        {
            for (int x = 0; x < AtmosRes; x++)
            {
                float dist = Vector2.Distance(new Vector2(x, y), center) / res;
                // Smooth exponential falloff for 'volumetric' look
                float alpha = Mathf.Exp(-dist * 3f);
                // Alpha is capped at 0.4 in the centre; at the texture edge (dist ≈ 1.1) exp(-3.3)
                // leaves about 0.015, so the square border is nearly invisible.
                cols[y * AtmosRes + x] = new Color(0.4f, 0.6f, 1.0f, alpha * 0.4f);
            }
        }
        
        atmosphereTex.SetPixels(cols);
        atmosphereTex.Apply();

        GameObject go = new GameObject("Atmosphere");
        atmosphere = go.AddComponent<SpriteRenderer>();
        atmosphere.sprite = Sprite.Create(atmosphereTex, new Rect(0, 0, AtmosRes, AtmosRes), Vector2.one * 0.5f, 100);
        atmosphere.sortingOrder = -50; // Behind stars and wisps, but visible through space
        // At 100 pixels per unit a 256-pixel sprite is 2.56 units, so this scale covers about 128
        // units.
        atmosphere.transform.localScale = Vector3.one * 50f; // Large enough for deep space coverage
    }
}
