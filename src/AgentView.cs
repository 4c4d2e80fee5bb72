/*
 * Draws one Agent as a sprite GameObject. Init adds the renderer, collider and tooltip target,
 * sets the starting scale and subscribes to the agent's damage and death events. UpdateView makes
 * the view follow agent.position, adds a bounce while moving and a damage recoil offset, tints the
 * sprite and sets the facing scale, then drives the sleep animation and a light-driven shadow. The
 * flip, recoil and sleep coroutines all write transform.localScale, and UpdateView only resets the
 * resting scale while none of them is running. Init must run before Update or UpdateView, since
 * both use the renderer and property block it creates.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AgentView : MonoBehaviour
{
    public Agent agent;
    private SpriteRenderer renderer;
    private bool dying = false;
    /// <summary>
    /// Eased toward bounceAmount while the agent moves and toward 0 when it is still; it scales the
    /// sine bob in UpdateView.
    /// </summary>
    private float currentBounceMagnitude = 0f;
    /// <summary>
    /// Last horizontal direction of travel; it sets the sign of the x scale and the side a damage
    /// recoil pushes toward.
    /// </summary>
    private bool facingRight = true;
    /// <summary>
    /// Non-null while FlipAnimation runs, which tells UpdateView to leave localScale alone.
    /// </summary>
    private Coroutine flipRoutine;
    private SpecialTooltipTarget tooltipData;
    private bool isHovering = false; // Tracks if this view is currently highlighted
    /// <summary>
    /// One block reused for every _Color write, so tints are set per renderer without touching the
    /// shared material.
    /// </summary>
    private MaterialPropertyBlock mpb;
    /// <summary>
    /// Angular speed of the bob in radians per second: sin(Time.time * 20) repeats about every 0.31
    /// s.
    /// </summary>
    private float bounceSpeed = 20f;
    private float bounceAmount = 0.08f;
    /// <summary>
    /// Position from the previous UpdateView; comparing against it detects movement and its
    /// horizontal direction.
    /// </summary>
    private Vector3 lastAgentPos;
    private Coroutine sleepRoutine;
    /// <summary>
    /// Created lazily by EnsureAgentShadow as a child object, so it follows the agent's transform.
    /// </summary>
    public GameObject shadowObject;

    public SpriteRenderer shadowRenderer;

	[Header("Shadow Settings")]
	public float shadowScaleMultiplier = 0.5f;
	public Color shadowColor = new Color(0f, 0f, 0f, 0.35f);

    #region Lifecycle

    /// <summary>
    /// Order matters: the renderer must exist before the collider reads its sprite bounds, and mpb
    /// must exist before ResetHighlight.
    /// </summary>
    public virtual void Init(Agent agent)
    {
        this.agent = agent;

        // 1. Initialize SpriteRenderer
        renderer = gameObject.AddComponent<SpriteRenderer>();
        
        // Load sprite
        renderer.sprite = agent.IsEgg ? Resources.Load<Sprite>("agents/egg") : agent.Artifact.sprite;
        renderer.material = AgentMaterials.GetMaterial(agent.Artifact);
        
        // 2. Position
        Vector3 startPos = agent.position;
        transform.position = startPos;
        lastAgentPos = startPos;

        // 3. Collider
        BoxCollider2D box = gameObject.AddComponent<BoxCollider2D>();
        // Collider is sized from the sprite's unscaled bounds, and the object scale applied below
        // stretches it with the sprite; an egg gets the egg sprite's size.
        box.size = renderer.sprite.bounds.size;

        // 4. Materials and Visual Effects
        mpb = new MaterialPropertyBlock();
        // Starts the property block with a white _Color.
        ResetHighlight();

        // 5. Initial State
        float sizeMultiplier = agent.IsEgg ? agent.size.babySize : agent.IsBaby ? agent.size.babySize : agent.size.adultSize;
        // The x scale is positive here; UpdateView later applies the facing and vertical signs.
        transform.localScale = new Vector3(sizeMultiplier, sizeMultiplier, 1f);
        
        // Tooltip Setup
        tooltipData = gameObject.AddComponent<SpecialTooltipTarget>();
        tooltipData.title = agent.agentName;
        // UpdateView rewrites fieldValues[2] every frame, so HP must stay third in this list.
        tooltipData.fieldNames = new List<string> { "Name", "Gender", "HP" };
        // Health reads as current over the artifact's "health" stat, e.g. "12/20".
        tooltipData.fieldValues = new List<string> { 
            agent.agentName, 
            agent.gender.ToString(), 
            $"{agent.currentHealth}/{agent.Artifact.stats.GetInt("health")}"
        };

        // 6. Event Subscriptions
        agent.OnDamaged += HandleDamaged;
        agent.OnDeath += HandleDeath;
    }
	
	/// <summary>
	/// Cached shader property ID for _Color, shared by UpdateView, Highlight and ResetHighlight.
	/// </summary>
	private static readonly int ColorProp = Shader.PropertyToID("_Color");
   #endregion

    #region Shadow Management

    /// <summary>
    /// Runs every UpdateView but builds the shadow only once; later calls return at once.
    /// </summary>
    private void EnsureAgentShadow()
    {
        if (shadowObject != null) return;

        shadowObject = new GameObject("AgentShadow");
        // As a child, the shadow inherits the agent's position, scale sign and rotation.
        shadowObject.transform.SetParent(transform); // Attach to agent to move together
        
        shadowRenderer = shadowObject.AddComponent<SpriteRenderer>();
        shadowRenderer.sprite = renderer.sprite;
        
        // Setup Layering
        shadowRenderer.sortingOrder = renderer.sortingOrder - 1;
        shadowRenderer.sortingLayerName = "EZ";
        shadowRenderer.color = shadowColor;
    }

    /// <summary>
    /// Does nothing until a LightEngine exists and the shadow has been created.
    /// </summary>
    private void UpdateAgentShadow(Vector3 groundPos, float currentBounce)
    {
        if (LightEngine.Instance == null || shadowObject == null) return;

        float intensity = LightEngine.Instance.Intensity; 
        Vector3 lightDir = LightEngine.Instance.CurrentLightDir;
    
        // The shadow points away from the light in the xy plane. If the light's xy is zero, the
        // direction is zero, so there is no offset and the rotation comes out as -90°.
        Vector2 directionalLightDirection = new Vector2(-lightDir.x, -lightDir.y).normalized;

        // Use the exposed shadowScaleMultiplier
        float currentScale = Mathf.Lerp(0.2f, 1.2f, intensity) * shadowScaleMultiplier;
        
        // Calculate the bottom of the agent sprite in local space
        // localBounds.min.y is the lowest point of the sprite mesh
        float spriteBottomY = renderer.localBounds.min.y;

        // Position the shadow so its origin (the 'point of the pyramid') 
        // is exactly at the agent's feet.
        // We divide currentBounce by the parent's Y scale to account for the bounce.
        Vector3 shadowOrigin = new Vector3(
            0, 
            spriteBottomY - (currentBounce / transform.localScale.y), 
            0.01f 
        );

        // To make the pyramid extend OUTWARD from that origin, 
        // we move the sprite up by half of its height times the scale.
        float spriteHeight = renderer.localBounds.size.y;
        // Example: sprite height 1 at scale 0.6 moves the shadow 0.3 along the shadow direction.
        Vector3 outwardOffset = directionalLightDirection * (spriteHeight * currentScale * 0.5f);

        // Apply the position: Feet Origin + Outward Extension
        shadowObject.transform.localPosition = shadowOrigin + outwardOffset;

        // Rotation: Rotate the pyramid away from the light
        float angle = Mathf.Atan2(directionalLightDirection.y, directionalLightDirection.x) * Mathf.Rad2Deg;
        // Subtracting 90° turns the sprite's local up axis onto the shadow direction. E.g. a light
        // pointing +y gives direction (0,-1), an angle of -90° and a rotation of -180°.
        shadowObject.transform.localRotation = Quaternion.Euler(0, 0, angle - 90f);

        // Scale: The bounce affects how tall/large the shadow is
        float bounceScaleFactor = 1.0f - (currentBounce * 0.5f);

        // verticalOffset can be negative, so with bounceAmount 0.08 the factor swings between
        // about 0.96 and 1.04.
        shadowObject.transform.localScale = new Vector3(bounceScaleFactor, currentScale * bounceScaleFactor, 1f);

        // Color/Alpha
        Color sColor = shadowColor;
        // Alpha fades with light intensity: 0.35 at full light and 0 in darkness.
        sColor.a *= intensity;
        shadowRenderer.color = sColor;
        shadowRenderer.flipX = renderer.flipX;
    }


    #endregion

    /// <summary>
    /// Update here only handles hover, so the view follows the agent only when its owner calls this
    /// method.
    /// </summary>
    public virtual void UpdateView()
    {
        // 1. Egg Logic (Latent Stage)
        if (agent.IsEgg)
        {
            // Keep the egg at the agent's target position as an object, 
            // we don't bounce or highlight the egg here.
            transform.position = new Vector3(agent.position.x, agent.position.y, -398.9336f);
            return;
        }

        // Once death starts, DeathAnimation alone moves and colours the view.
        if (dying) return;

        // 2. Movement & Bounce
        Vector3 agentPos = agent.position;
        // Any move above 0.001 units since the last call counts as moving.
        float targetBounce = Vector3.Distance(agentPos, lastAgentPos) > 0.001f ? bounceAmount : 0f;
        // At 60 fps the blend factor is about 0.25 per frame, so the bounce fades in and out over
        // a few frames rather than snapping.
        currentBounceMagnitude = Mathf.Lerp(currentBounceMagnitude, targetBounce, Time.deltaTime * 15f);
        // With full magnitude 0.08, the sprite bobs up to 0.08 units above and below the agent
        // position.
        float verticalOffset = Mathf.Sin(Time.time * bounceSpeed) * currentBounceMagnitude;
        // recoilOffset is written by DamageRecoil and stays zero when no recoil is playing.
        float localX = agentPos.x + recoilOffset.x;
		float localY = agentPos.y + verticalOffset + recoilOffset.y;
        Vector3 finalPos = new Vector3(localX, localY, -398.9336f);
		
        transform.position = finalPos;
        // 3. Coloring via trait
		Color speciesCol = GetSpeciesColor();
		renderer.GetPropertyBlock(mpb);
		// The hover yellow holds while the pointer is over the agent; otherwise the species tint.
		mpb.SetColor(ColorProp, isHovering ? Color.yellow : speciesCol);
		renderer.SetPropertyBlock(mpb);

        // 4. Flipping & Scaling
        float deltaX = agentPos.x - lastAgentPos.x;
        HandleFlip(deltaX);
        
        // Ensure local scale matches artifact data if not flipping/sleeping
		if (flipRoutine == null && recoilRoutine == null && sleepRoutine == null) {
			float size = agent.IsEgg ? agent.size.babySize :
						 agent.IsBaby ? agent.size.babySize : 
						 agent.size.adultSize;
			
			// Facing right therefore gives a negative x scale, e.g. size 2 gives (-2, 2, 1);
			// FlipAnimation uses the same sign.
			int vertical = -1; // set to +- 1
			
			float horizontalDir = facingRight ? 1f : -1f;
			transform.localScale = new Vector3(
				size * horizontalDir * vertical, 
				size,         
				1f
			);
		}

        // Stored after the flip check so the next call measures movement from this frame.
        lastAgentPos = agentPos;

        // ===== SLEEP ANIMATION =====
        UpdateSleepAnimation();

        // ===== SHADOW  =====
        EnsureAgentShadow();
        // verticalOffset is passed so the shadow cancels the bob and stays at the feet.
        UpdateAgentShadow(agentPos, verticalOffset);


        // 7. Tooltip Updates
        if (tooltipData != null) {
            // Refreshes the HP entry so a tooltip shown later has the current value.
            tooltipData.fieldValues[2] = $"{agent.currentHealth}/{agent.Artifact.stats.GetInt("health")}";
        }
    }

    #region Flip Animation
    /// <summary>
    /// Movement under 0.001 keeps the current facing, so standing still never flips the agent.
    /// </summary>
    private void HandleFlip(float movementX) {
        if (Mathf.Abs(movementX) < 0.001f) return;
        bool isMovingRight = movementX > 0;
        if (facingRight != isMovingRight) {
            facingRight = isMovingRight;
            AnimateFlip(facingRight ? 1 : -1);
        }
    }

    /// <summary>
    /// A running flip is stopped first, so only one flip coroutine writes the scale.
    /// </summary>
    private void AnimateFlip(int direction) {
        if (flipRoutine != null) StopCoroutine(flipRoutine);
        flipRoutine = StartCoroutine(FlipAnimation(direction));
    }

    /// <summary>
    /// The new facing sign applies at once (start equals end), then two 0.15 s phases squash to 10%
    /// wider and 10% shorter and back. E.g. size 2 facing right: (-2,2) → (-2.2,1.8) → (-2,2).
    /// </summary>
    private IEnumerator FlipAnimation(int dir) {
        float duration = 0.15f;
        float t = 0f;

        float size = agent.IsBaby ? agent.size.babySize : agent.size.adultSize;
		
		int vertical = -1; // set to +- 1
			
        Vector3 end = new Vector3(size * dir * vertical, size, 1f);
        Vector3 start = new Vector3(end.x, size, 1f);
        Vector3 squash = new Vector3(end.x * 1.1f, end.y * 0.9f, 1f);

        // Animate to squash
        while (t < duration) {
            transform.localScale = Vector3.Lerp(start, squash, t / duration);
            t += Time.deltaTime;
            yield return null;
        }

        t = 0f;
        // Animate to end scale
        while (t < duration) {
            transform.localScale = Vector3.Lerp(squash, end, t / duration);
            t += Time.deltaTime;
            yield return null;
        }
        transform.localScale = end;
        // Clearing this lets UpdateView resume setting the resting scale.
        flipRoutine = null;
    }
    #endregion
	

    #region Sleep Logic
    /// <summary>
    /// Called every UpdateView. It starts the sleep coroutine once per sleep and flags a wake-up on
    /// every frame the agent is awake.
    /// </summary>
    public void UpdateSleepAnimation()
    {
        if (agent == null || renderer == null) return;

        if (agent.sleeping)
        {
            if (sleepRoutine == null) {
                // Cleared before starting, so a wake flag left from earlier does not end the new
                // sleep at once.
                sleepInterrupted = false;
                sleepRoutine = StartCoroutine(SleepAnimation());
            }
        } else {
            // If agent is no longer sleeping, flag the coroutine to wake up
            sleepInterrupted = true;
        }
    }

    /// <summary>
    /// Three phases: a 0.5 s lie-down that turns the sprite to 90° and squashes it to 5% wider and
    /// 10% shorter, a bob loop while asleep, and a 0.5 s return to upright.
    /// </summary>
    private IEnumerator SleepAnimation()
    {
        float size = agent.IsBaby ? agent.size.babySize : agent.size.adultSize;
        // Keeps the current facing sign, so the agent lies down and wakes facing the same way.
        Vector3 originalScale = new Vector3(Mathf.Sign(transform.localScale.x) * size, size, 1f);
        Quaternion originalRot = Quaternion.identity;
        Vector3 anchorPos = agent.position;

        // Single tilt (clockwise)
        Quaternion targetRot = Quaternion.Euler(0, 0, 90f);
        Vector3 targetScale = new Vector3(originalScale.x * 1.05f, originalScale.y * 0.9f, 1f);

        float animDuration = 0.5f;
        float t = 0f;

        // Lay down animation
        while (t < animDuration)
        {
            float lerp = t / animDuration;
            transform.rotation = Quaternion.Slerp(originalRot, targetRot, lerp);
            transform.localScale = Vector3.Lerp(originalScale, targetScale, lerp);
            // Keep Z locked, update X/Y from the living agent position
            transform.position = new Vector3(agent.position.x, agent.position.y, transform.position.z);
            t += Time.deltaTime;
            yield return null;
        }

        transform.rotation = targetRot;
        transform.localScale = targetScale;

        // Idle loop while agent stays asleep
        while (agent.sleeping && !sleepInterrupted)
        {
            // Subtle breathing/bobbing on top of real-time position
            float bob = Mathf.Sin(Time.time * 2f) * 0.02f;
            // Bob of ±0.02 units, repeating about every 3.14 s.
            transform.position = new Vector3(agent.position.x, agent.position.y + bob, transform.position.z);
            yield return null;
        }

        // Wake-up animation
        t = 0f;
        // Wake-up starts from wherever the last frame left the sprite, so there is no jump.
        Vector3 wakeStartScale = transform.localScale;
        Quaternion wakeStartRot = transform.rotation;
        Vector3 wakeStartPos = transform.position;

        while (t < animDuration)
        {
            float lerp = t / animDuration;
            transform.rotation = Quaternion.Slerp(wakeStartRot, originalRot, lerp);
            transform.localScale = Vector3.Lerp(wakeStartScale, originalScale, lerp);
            // Lerp from wherever we were dozing, toward the agent's actual position
            transform.position = Vector3.Lerp(
                wakeStartPos,
                new Vector3(agent.position.x, agent.position.y, transform.position.z),
                lerp
            );
            t += Time.deltaTime;
            yield return null;
        }

        transform.rotation = originalRot;
        transform.localScale = originalScale;
        transform.position = new Vector3(agent.position.x, agent.position.y, transform.position.z);
        // Clearing this allows a later sleep to start a new coroutine and lets UpdateView set the
        // scale again.
        sleepRoutine = null;
    }
    #endregion

    #region Combat & Damage

    /// <summary>
    /// Setting dying stops UpdateView and ignores further damage.
    /// </summary>
    private void HandleDeath() {
        dying = true;
        StartCoroutine(DeathAnimation());
    }

    private IEnumerator DeathAnimation() {
        float time = 0;
        float duration = 2f;
        // The rotation to 90° is instant; only the colour fades.
        transform.rotation = Quaternion.Euler(0, 0, 90f);
        Color startColor = renderer.color;
        Color endColor = Color.black;

        while (time < duration) {
            float progress = time / duration;
            // Fades linearly to black over 2 s.
            renderer.color = Color.Lerp(startColor, endColor, progress);
            time += Time.deltaTime;
            yield return null;
        }

        renderer.color = endColor;
        // The agent is removed from InfiniteBox only after the fade, and Destroy triggers
        // OnDestroy, which unsubscribes the handlers.
        InfiniteBox.Instance.Agents.RemoveAgent(agent);
        Destroy(gameObject);
    }

    private void HandleDamaged(int amount) {
        // StartCoroutine needs an active, enabled behaviour, so hits on a hidden view are ignored.
        if (!isActiveAndEnabled) return;
        if (dying) return;

        // Horizontal recoil based on facing direction
        Vector2 dir = facingRight ? Vector2.left : Vector2.right;

        // A new hit restarts the recoil instead of stacking offsets.
        if (recoilRoutine != null) StopCoroutine(recoilRoutine);
        recoilRoutine = StartCoroutine(DamageRecoil(dir));
    }

    #region Damage Recoil Logic
    private float recoilDistance = 0.12f;   // how far it moves
    private float recoilDuration = 0.12f;   // snap time
    private Coroutine recoilRoutine;
    /// <summary>
    /// Added to the drawn position by UpdateView.
    /// </summary>
    private Vector3 recoilOffset = Vector3.zero;
    /// <summary>
    /// Set by UpdateSleepAnimation and read by the SleepAnimation idle loop.
    /// </summary>
    private bool sleepInterrupted = false;

    /// <summary>
    /// Two 0.12 s phases: push out to target with a squash, then ease back to zero offset and base
    /// height.
    /// </summary>
    private IEnumerator DamageRecoil(Vector2 dir)
    {
        float t = 0f;
        Vector3 start = Vector3.zero;
        // E.g. facing right gives (-0.12, 0, 0).
        Vector3 target = (Vector3)dir * recoilDistance;

        float baseScale = agent.IsBaby ? agent.size.babySize : agent.size.adultSize;
        // Width grows 10% from the current x, keeping its facing sign, and height drops to 85% of
        // the base size.
        Vector3 squash = new Vector3(
            transform.localScale.x * 1.1f,
            baseScale * 0.85f,
            1f
        );

        // Out (snap back)
        while (t < recoilDuration)
        {
            float lerp = t / recoilDuration;
            recoilOffset = Vector3.Lerp(start, target, lerp);
            // Lerps from the current scale each frame, so the squash eases in rather than moving
            // linearly.
            transform.localScale = Vector3.Lerp(transform.localScale, squash, lerp);
            t += Time.deltaTime;
            yield return null;
        }

        // Return (ease back to rest)
        t = 0f;
        while (t < recoilDuration)
        {
            float lerp = t / recoilDuration;
            recoilOffset = Vector3.Lerp(target, Vector3.zero, lerp);
            // The target keeps the current x and restores only the y to baseScale.
            transform.localScale = Vector3.Lerp(
                squash,
                new Vector3(transform.localScale.x, baseScale, 1f),
                lerp
            );
            t += Time.deltaTime;
            yield return null;
        }

        recoilOffset = Vector3.zero;
        recoilRoutine = null;
    }
    #endregion

    #endregion

    #region Interaction & Tooltip
    private void Update()
    {
        HandleHover();
    }

    private void OnDestroy()
    {
        if (agent != null) {
            agent.OnDamaged -= HandleDamaged;
            agent.OnDeath -= HandleDeath;
        }
    }
	
    public virtual void HandleHover()
    {
        Vector3 mouseScreenPos = Input.mousePosition;
        // Uses the depth from the camera to the sprite so the mouse point lands on the sprite's
        // plane for the bounds check.
        mouseScreenPos.z = Mathf.Abs(Camera.main.transform.position.z - renderer.bounds.center.z);
        Vector3 mouseWorldPos = Camera.main.ScreenToWorldPoint(mouseScreenPos);

        bool currentlyOver = renderer.bounds.Contains(mouseWorldPos);
        // Highlight and tooltip change only when hover starts or ends, not every frame.
        if (currentlyOver && !isHovering) {
            isHovering = true;
            Highlight();
            ShowTooltip();
        }
        else if (!currentlyOver && isHovering) {
            isHovering = false;
            ResetHighlight();
            HideTooltip();
        }

        // Each left click over the sprite opens the menu, whether or not hover just began.
        if (currentlyOver && Input.GetMouseButtonDown(0)) 
            OpenQuickMenu();
    }

    private void ShowTooltip() {
        if (tooltipData != null)
            Tooltips.Instance.ShowSpecialTooltip(tooltipData.title, tooltipData.fieldNames, tooltipData.fieldValues, gameObject);
    }

    private void HideTooltip() => Tooltips.Instance.HideTooltip(gameObject);

    private void Highlight() {
        renderer.GetPropertyBlock(mpb);
        mpb.SetColor(ColorProp, Color.yellow);
        renderer.SetPropertyBlock(mpb);
    }

    private void ResetHighlight() {
        renderer.GetPropertyBlock(mpb);
        mpb.SetColor(ColorProp, Color.white);
        renderer.SetPropertyBlock(mpb);
    }

    private void OpenQuickMenu() {
        // Passing true lets the search find a menu that is currently inactive; it is activated
        // below.
        AgentQuickMenu menu = FindObjectOfType<AgentQuickMenu>(true);
        if (menu == null) {
            Debug.LogWarning("AgentQuickMenu not found in scene!");
            return;
        }
        if (!menu.gameObject.activeSelf) menu.gameObject.SetActive(true);
        menu.SetAgent(agent);
    }
    #endregion

    #region Species Color Logic
    /// <summary>
    /// The first colour trait in the species' trait order wins; no matching trait, or no species,
    /// gives white.
    /// </summary>
    private Color GetSpeciesColor()
    {
        if (agent?.species == null) return Color.white;

        foreach (var trait in agent.species.traits)
        {
            switch (trait.id)
            {
                case "color_red": return Color.red;
                case "color_blue": return Color.blue;
                case "color_green": return Color.green;
                case "color_black": return Color.black;
                case "color_white": return Color.white;
                // Each channel ping-pongs between 0 and 1, repeating every 2.5 s, about 1.8 s and
                // about 1.4 s, so the colour keeps shifting.
                case "color_iridescent":
					return new Color(
						Mathf.PingPong(Time.time * 0.8f, 1f),
						Mathf.PingPong(Time.time * 1.1f, 1f),
						Mathf.PingPong(Time.time * 1.4f, 1f)
					);
				case "color_none": return Color.white;
            }
        }
        return Color.white;
    }
    #endregion
}
