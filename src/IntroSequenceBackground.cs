/*
 * Plays an intro on a RawImage once any key is pressed. It flashes from black to white with
 * growing, jittering scale, then swaps which GameObjects are active. It then fades back while a
 * CPU-drawn vortex texture emerges. The coroutine sets vortexVisibility, and UpdateVortexEffect,
 * redrawn every frame after the key press, uses it to blend the vortex against white.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(RawImage))]
public class IntroSequenceBackground : MonoBehaviour
{
    [SerializeField]
    private float whiteFadeInSpeed = 2f;
    [SerializeField]
    private float whiteFadeOutSpeed = 0.5f;
    [SerializeField]
    private GameObject[] shitToDisable;
    [SerializeField]
    private GameObject[] shitToEnable;

    private RawImage displayImage;
    private RectTransform rectTransform;
    private Vector3 originalScale;
    private Texture2D vortexTexture;
    private Color32[] pixels;

    const int RESOLUTION = 256;

    private bool hasStarted = false;
    private float whiteAlpha = 0f;
    private float vortexTimer = 0f;
    private float vortexVisibility = 0f;

    void Start()
    {
        displayImage = GetComponent<RawImage>();
        rectTransform = GetComponent<RectTransform>();
        originalScale = rectTransform.localScale;

        displayImage.color = Color.black;

        vortexTexture = new Texture2D(RESOLUTION, RESOLUTION, TextureFormat.RGBA32, false);
        vortexTexture.wrapMode = TextureWrapMode.Clamp;
        vortexTexture.filterMode = FilterMode.Bilinear;
        displayImage.texture = vortexTexture;

        pixels = new Color32[RESOLUTION * RESOLUTION];
        // A black tint over a black texture keeps the image black until a key is pressed.
        FillTexture(new Color32(0, 0, 0, 255));
    }

    void Update()
    {
        if (!hasStarted && Input.anyKeyDown)
        {
            hasStarted = true;
            StartCoroutine(RunIntroSequence());
        }

        if (hasStarted)
        {
            // During the white flash vortexVisibility is still 0, so the texture is drawn all
            // white and the image shows its tint colour directly.
            UpdateVortexEffect();
        }
    }

    private IEnumerator RunIntroSequence()
    {
        float punchTimer = 0f;
        while (whiteAlpha < 1f)
        {
            float dt = Time.deltaTime;
            whiteAlpha += dt * whiteFadeInSpeed;

            // This is a cubic ease-out: whiteAlpha 0.5 gives 1 - 0.5³ = 0.875, so the image
            // brightens fast and then settles. With the default speed of 2, the flash lasts about
            // half a second.
            float easedAlpha = 1f - Mathf.Pow(1f - whiteAlpha, 3f);
            displayImage.color = Color.Lerp(Color.black, Color.white, easedAlpha);

            punchTimer += dt * 25f;
            // Jitter shrinks to zero as the flash completes, while scale grows to 1.1 times the
            // original.
            float jitter = Mathf.Sin(punchTimer) * 0.015f * (1f - easedAlpha);
            rectTransform.localScale = originalScale * (1f + easedAlpha * 0.1f) + new Vector3(jitter, jitter, 0f);

            yield return null;
        }

        // The last step can overshoot 1, so colour, alpha and scale are pinned to their end
        // values.
        displayImage.color = Color.white;
        whiteAlpha = 1f;
        rectTransform.localScale = originalScale * 1.1f;

        foreach (var go in shitToDisable)
        {
            if (go != null) go.SetActive(false);
        }
        foreach (var go in shitToEnable)
        {
            if (go != null) go.SetActive(true);
        }

        while (whiteAlpha > 0f)
        {
            float dt = Time.deltaTime;
            whiteAlpha -= dt * whiteFadeOutSpeed;

            // This is a smoothstep of the falling alpha: 0.25 gives 0.0625 × 2.5 = 0.15625, so the
            // vortex is then about 84% visible. At the default speed of 0.5, this phase takes
            // about two seconds.
            float easedAlpha = whiteAlpha * whiteAlpha * (3f - 2f * whiteAlpha);
            vortexVisibility = 1f - easedAlpha;

            rectTransform.localScale = Vector3.Lerp(originalScale, originalScale * 1.1f, easedAlpha);

            yield return null;
        }

        vortexVisibility = 1f;
        whiteAlpha = 0f;
        rectTransform.localScale = originalScale;
    }

    void FillTexture(Color32 color)
    {
        for (int i = 0; i < pixels.Length; i++)
        {
            pixels[i] = color;
        }
        vortexTexture.SetPixels32(pixels);
        vortexTexture.Apply(false);
    }

    void UpdateVortexEffect()
    {
        vortexTimer += Time.deltaTime * 0.7f;
        float t = vortexTimer;

        float halfRes = RESOLUTION * 0.5f;
        float invHalfRes = 1f / halfRes;
        float vis = vortexVisibility;
        float invVis = 1f - vis;

        for (int y = 0; y < RESOLUTION; y++)
        {
            // dx and dy map pixel indices to the range -1 up to just below 1 around centre pixel
            // 128.
            float dy = (y - halfRes) * invHalfRes;
            int rowIdx = y * RESOLUTION;

            for (int x = 0; x < RESOLUTION; x++)
            {
                float dx = (x - halfRes) * invHalfRes;

                // The small constant keeps r above zero at the centre pixel, where 1/r would
                // otherwise divide by zero.
                float r = Mathf.Sqrt(dx * dx + dy * dy) + 0.0001f;
                float angle = Mathf.Atan2(dy, dx);
                float invR = 1f / r;

                float phase = invR + t * 3.0f;
                float sp = angle * 2.0f;
                float phaseSin = Mathf.Sin(phase * 2.0f - t * 2.0f);
                float spCos = Mathf.Cos(sp * 3.0f + t);
                float waveMix = (phaseSin + spCos) * 0.5f;

                float cR = Mathf.Sin(invR * 1.1f + t * 2.5f + waveMix) * 0.5f + 0.5f;
                float cG = Mathf.Sin(invR * 1.3f + t * 1.8f + waveMix * 1.2f) * 0.5f + 0.5f;
                float cB = Mathf.Sin(invR * 1.7f + t * 3.2f - waveMix) * 0.5f + 0.5f;

                // center is 0 at the middle and 1 from r = 0.4 outwards; it darkens the core after
                // each channel is squared.
                float center = Mathf.SmoothStep(0f, 1f, r * 2.5f);
                cR *= cR * center;
                cG *= cG * center;
                cB *= cB * center;

                // Blends toward white: vis 0 gives pure white and vis 1 the raw vortex colour, so
                // the fade-out starts from the same white as the flash.
                float finalR = cR * vis + invVis;
                float finalG = cG * vis + invVis;
                float finalB = cB * vis + invVis;

                pixels[rowIdx + x] = new Color32(
                    (byte)(Mathf.Clamp01(finalR) * 255f),
                    (byte)(Mathf.Clamp01(finalG) * 255f),
                    (byte)(Mathf.Clamp01(finalB) * 255f),
                    255
                );
            }
        }

        vortexTexture.SetPixels32(pixels);
        vortexTexture.Apply(false);
    }
}
