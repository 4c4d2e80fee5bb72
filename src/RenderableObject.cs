/*
 * A base component for sprite objects that plays frame animations, tints the sprite by the scene's
 * star light, and draws a child shadow sprite that is stretched and rotated away from the light.
 * Awake caches the main camera and renderer, lets subclasses register clips through
 * InitializeAnimations and AddAnimation, and then starts the default clip. Each LateUpdate applies
 * lighting first. It then hides the shadow and stops early in far render mode or when the
 * renderer's bounds fall outside the camera frustum; otherwise it advances the animation and
 * creates, shows and places the shadow. The shadow renderer mirrors the current frame sprite, so
 * both ApplyFrame and UpdateShadow write to it.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public abstract class RenderableObject : MonoBehaviour
{
    public bool useShadows = true;
    public bool useFrustumCulling = true;
    public bool useAnimations = true;

    public string defaultAnimation = "Idle";
    public bool playOnStart = true;

    public bool autoCreateShadow = true;
    public Vector2 defaultShadowOffset = new Vector2(0f, -0.25f);
    public float defaultShadowStretch = 1f;
    public float defaultShadowOpacity = 0.4f;
    public bool disableStarTint = false; // Flag para desativar sombreamento estelar

    /// <summary>
    /// Clips are keyed by name; AddAnimation overwrites an entry with the same name, so the last
    /// clip added under a name wins.
    /// </summary>
    protected Dictionary<string, SpriteAnimation> animations = new Dictionary<string, SpriteAnimation>();
    protected SpriteRenderer mainRenderer;
    protected SpriteRenderer shadowRenderer;
    /// <summary>
    /// Created lazily by EnsureShadow as a child of this object; it stays null while
    /// autoCreateShadow is off.
    /// </summary>
    protected GameObject shadowObject;

    protected Camera cam;
    protected Plane[] frustumPlanes;

    protected SpriteAnimation currentAnimation;
    protected int currentFrame;
    protected float animationTimer;

    protected virtual void Awake()
    {
        cam = Camera.main;
        mainRenderer = GetComponent<SpriteRenderer>();
        // Clips must be registered before the default clip plays, because PlayAnimation silently
        // ignores names that are not in the dictionary.
        InitializeAnimations();

        if (playOnStart && !string.IsNullOrEmpty(defaultAnimation))
        {
            PlayAnimation(defaultAnimation);
        }
    }

    protected virtual void InitializeAnimations()
    {
    }

    protected virtual void LateUpdate()
    {
        if (mainRenderer == null) return;

        // Light ties into mat color lightly
        if (LightEngine.Instance != null)
        {
            // Lighting runs before the far-mode and culling checks, so the tint stays current even
            // on frames where the animation and shadow are skipped.
            ApplyLighting();
        }

        // Render mode far/near checks
        if (RenderModeSystem.Instance != null && RenderModeSystem.Instance.CurrentMode == GameRenderMode.FarMode)
        {
            ToggleShadow(false);
            return;
        }

        // Culled objects also stop animating: their timer is not advanced, so they resume from the
        // frame they were on.
        if (useFrustumCulling && !IsVisible())
        {
            ToggleShadow(false);
            return;
        }

        UpdateAnimation();

        if (useShadows)
        {
            EnsureShadow();
            ToggleShadow(true);
            UpdateShadow();
        }
    }

    public virtual void AddAnimation(SpriteAnimation animation)
    {
        if (animation == null || string.IsNullOrEmpty(animation.name)) return;
        animations[animation.name] = animation;
    }

    public virtual void PlayAnimation(string animationName, bool restart = false)
    {
        if (!animations.TryGetValue(animationName, out var anim)) return;
        // Playing the clip that is already current does nothing unless restart is true, which
        // rewinds it to frame 0.
        if (currentAnimation == anim && !restart) return;

        currentAnimation = anim;
        currentFrame = 0;
        animationTimer = 0f;

        ApplyFrame();
    }

    public virtual void StopAnimation()
    {
        // The last applied sprite stays on screen; UpdateAnimation and ApplyFrame return early
        // until another clip is played.
        currentAnimation = null;
    }

    protected virtual void UpdateAnimation()
    {
        if (!useAnimations) return;
        if (currentAnimation == null) return;
        if (currentAnimation.frames == null || currentAnimation.frames.Length == 0) return;

        animationTimer += Time.deltaTime;
        // frameRate is clamped to at least 1, so frameTime is at most one second; at the default 8
        // fps it is 0.125 s.
        float frameTime = 1f / Mathf.Max(1f, currentAnimation.frameRate);

        if (animationTimer >= frameTime)
        {
            // Subtracting keeps the leftover time, but at most one frame advances per call, so a
            // long frame delays rather than skips frames.
            animationTimer -= frameTime;
            currentFrame++;

            if (currentFrame >= currentAnimation.frames.Length)
            {
                if (currentAnimation.loop)
                {
                    currentFrame = 0;
                }
                else
                {
                    // A non-looping clip holds its last frame; each later tick pushes the index
                    // past the end and clamps it back here.
                    currentFrame = currentAnimation.frames.Length - 1;
                    if (currentAnimation.destroyOnFinish)
                    {
                        // Destroy takes effect at the end of the current frame, so ApplyFrame
                        // below still runs.
                        Destroy(gameObject);
                    }
                }
            }

            ApplyFrame();
        }
    }

    protected virtual void ApplyFrame()
    {
        if (currentAnimation == null) return;
        if (currentAnimation.frames == null || currentAnimation.frames.Length == 0) return;

        // PlayAnimation resets currentFrame to 0 and UpdateAnimation wraps or clamps it before
        // calling here.
        Sprite frameSprite = currentAnimation.frames[currentFrame];
        mainRenderer.sprite = frameSprite;

        if (shadowRenderer != null)
        {
            shadowRenderer.sprite = frameSprite;
        }
    }

    protected virtual void ApplyLighting()
    {
        if (disableStarTint) return;

        Color tint = LightEngine.Instance.systemStarColor;
        float intensity = LightEngine.Instance.Intensity;

        // At intensity 1 the colour moves 70% of the way from white toward the star colour; at 0
        // it stays white. Color.Lerp clamps t, so intensity above about 1.43 gives the full star
        // colour.
        mainRenderer.color = Color.Lerp(Color.white, tint, 0.7f * intensity);
    }

    protected virtual bool IsVisible()
    {
        // With no main camera found in Awake, the object always counts as visible.
        if (cam == null) return true;

        // The planes are recomputed on every call from the camera's current pose.
        frustumPlanes = GeometryUtility.CalculateFrustumPlanes(cam);
        return GeometryUtility.TestPlanesAABB(frustumPlanes, mainRenderer.bounds);
    }

    protected virtual void EnsureShadow()
    {
        if (!autoCreateShadow) return;
        if (shadowObject != null) return;

        shadowObject = new GameObject(name + "_Shadow");
        shadowObject.transform.SetParent(transform);

        shadowRenderer = shadowObject.AddComponent<SpriteRenderer>();
        shadowRenderer.sprite = mainRenderer.sprite;
        // One below the main sprite's order, so the shadow draws behind it.
        shadowRenderer.sortingOrder = mainRenderer.sortingOrder - 1;
        shadowRenderer.sortingLayerName = "EZ";
        // UpdateShadow replaces this colour on the first update that has a light engine.
        shadowRenderer.color = new Color(0f, 0f, 0f, defaultShadowOpacity);
    }

    protected virtual void ToggleShadow(bool state)
    {
        // Comparing with activeSelf skips SetActive when the state already matches, since this
        // runs every frame.
        if (shadowObject != null && shadowObject.activeSelf != state)
        {
            shadowObject.SetActive(state);
        }
    }

    protected virtual void UpdateShadow()
    {
        if (LightEngine.Instance == null || shadowObject == null || shadowRenderer == null) return;
        if (mainRenderer.sprite == null) return;

        shadowRenderer.sprite = mainRenderer.sprite;

        float intensity = LightEngine.Instance.Intensity;
        Vector3 lightDir = LightEngine.Instance.CurrentLightDir;

        // Shadow casts opposite to the incoming light direction.
        Vector2 castDir = new Vector2(-lightDir.x, -lightDir.y).normalized;

        float shadowScale = defaultShadowScaleMultiplierFallback();
        Color shadowCol = defaultShadowColorFallback();

        // Interpolate length based on light intensity (dynamic shadows feature)
        float lengthMultiplier = Mathf.Lerp(0.2f, 1.2f, intensity) * shadowScale;

        // Bottom-anchored offset so shadow doesn't start stretching from sprite center.
        float baseOffsetY = mainRenderer.localBounds.min.y;
        Vector3 baseOffset = new Vector3(0f, baseOffsetY, 0.01f);

        float baseHeight = mainRenderer.localBounds.size.y;
        // Example: intensity 0.5 gives a Lerp of 0.7; with a shadowScale of 0.5 the multiplier is
        // 0.35, so a sprite 2 units tall shifts 0.35 units along castDir. If the light has no x or
        // y part, castDir is zero and this adds nothing.
        Vector3 extraStretchOffset = castDir * (baseHeight * lengthMultiplier * 0.5f);
        shadowObject.transform.localPosition = baseOffset + extraStretchOffset;

        // Rotate shadow down Z axis to match cast dir
        float angle = Mathf.Atan2(castDir.y, castDir.x) * Mathf.Rad2Deg;
        // Subtracting 90 degrees turns the local y axis, which is scaled below, to point along
        // castDir; castDir (0,-1) gives an angle of -90 and a rotation of -180, pointing the
        // shadow downward.
        shadowObject.transform.localRotation = Quaternion.Euler(0f, 0f, angle - 90f);

        // Only local y is scaled, so the shadow stretches along the rotated cast axis.
        shadowObject.transform.localScale = new Vector3(1f, lengthMultiplier, 1f);

        Color c = shadowCol;
        c.a *= intensity; // fade shadows at night
        shadowRenderer.color = c;

        // Flip X to match main object direction
        shadowRenderer.flipX = mainRenderer.flipX;
    }

    private float defaultShadowScaleMultiplierFallback()
    {
        // When the scene's InfiniteBox tree settings exist they take precedence for every
        // renderable; otherwise half of defaultShadowStretch is used, which is 0.5 at the default
        // of 1.
        if (InfiniteBox.Instance != null && InfiniteBox.Instance.Trees != null)
            return InfiniteBox.Instance.Trees.shadowScaleMultiplier;
        return defaultShadowStretch * 0.5f;
    }

    private Color defaultShadowColorFallback()
    {
        // Same precedence as the scale: tree settings first, then black at defaultShadowOpacity.
        if (InfiniteBox.Instance != null && InfiniteBox.Instance.Trees != null)
            return InfiniteBox.Instance.Trees.shadowColor;
        return new Color(0f, 0f, 0f, defaultShadowOpacity);
    }
}

/// <summary>
/// Serializable so Unity can store clip data inline in a component's serialized fields.
/// </summary>
[System.Serializable]
public class SpriteAnimation
{
    public string name;
    public Sprite[] frames;
    public float frameRate = 8f;
    public bool loop = true;
    public bool destroyOnFinish;

    public Vector2 shadowOffset = new Vector2(0f, -0.25f);
    public float shadowStretch = 1f;
    public float shadowOpacity = 0.4f;
    public bool overrideShadowSettings = false;
}
