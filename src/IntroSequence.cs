using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using System.Collections;
using System.Collections.Generic; // Required for List<>

/// <summary>
/// Plays the narrator sequence chosen by wakeup count, step by step, and ends with a white flash
/// and a scene load.
/// </summary>
public class IntroSequence : MonoBehaviour
{
    public TMP_Text textDisplay;
    public float typeSpeed = 0.035f;

    // UI for Choices
    public Transform choiceContainer; 
    public GameObject choiceButtonPrefab; 
    private List<GameObject> activeButtons = new List<GameObject>();

    // Set your file or scene name here
    public string nextSceneName = "fuckice";
    
    // Internal state tracking
    private enum State { Typing, WaitingForKey, WaitingForChoice, Transitioning }
    /// <summary>
    /// State gates input: keys advance only in WaitingForKey, so typing and open choices ignore
    /// them.
    /// </summary>
    private State currentState = State.WaitingForKey;
    private int stage = 0;

    private UnityEngine.UI.Image flashImage;

    private NarratorWakeupSequence currentSequence;

    void Start()
    {
        // Setup the white flash canvas
        CreateFlashUI();

        // 1. Get the count
        int wakeupCount = NarratorTracker.GetWakeupCount();
        
        // 2. Retrieve the correct dialogue flow from the Library
        currentSequence = NarratorLibrary.GetSequence(wakeupCount);
        
        // 3. Increment for next time
        NarratorTracker.IncrementWakeup();

        AdvanceStage();
    }

    void Update()
    {
        // Only advance with a key press if we are waiting AND no button was clicked
        if (currentState == State.WaitingForKey && Input.anyKeyDown)
        {
            AdvanceStage();
        }
    }

    /// <summary>
    /// Out of steps, or no sequence, means the transition starts.
    /// </summary>
    void AdvanceStage()
    {
        // Now checks if there are more steps in the current sequence
        if (currentSequence == null || stage >= currentSequence.steps.Count)
        {
            StartTransition();
            return;
        }

        NarratorEventStep step = currentSequence.steps[stage];
        // Advanced before the step runs, so a second call during typing cannot replay it.
        stage++;

        if (step.isChoiceMode)
        {
            StartCoroutine(HandleChoiceStep(step));
        }
        else
        {
            StartCoroutine(HandleTextStep(step));
        }
    }

    // Generalized handler for standard dialogue steps
    IEnumerator HandleTextStep(NarratorEventStep step)
    {
        currentState = State.Typing;
        yield return StartCoroutine(TypeText(step.text, step.textColor));
        currentState = State.WaitingForKey;
    }

    // --- Interactive Logic ---
    IEnumerator HandleChoiceStep(NarratorEventStep step)
    {
        currentState = State.Typing;
        yield return StartCoroutine(TypeText(step.text, step.textColor));

        foreach (var choice in step.choices)
        {
            // Get the GameObject here so we can store it in 'btn'
            GameObject btn = Instantiate(choiceButtonPrefab, choiceContainer);
            activeButtons.Add(btn);
            
            var btnText = btn.GetComponentInChildren<TMP_Text>();
            if(btnText != null) btnText.text = choice.buttonLabel;

            TooltipTarget tt = btn.AddComponent<TooltipTarget>(); 
            tt.title = choice.tooltipTitle;
            tt.description = choice.tooltipDesc;

            // The closure captures this iteration's choice because foreach gives a fresh variable
            // each pass.
            btn.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => OnChoiceSelected(choice));
        }
        currentState = State.WaitingForChoice;
    }

    void OnChoiceSelected(NarratorChoice choice)
    {
        // Clean up UI
        foreach (var b in activeButtons) Destroy(b);
        activeButtons.Clear();
        // HideTooltip gets this object rather than the destroyed button.
        Tooltips.Instance?.HideTooltip(this.gameObject);

        // Instead of just displaying text back to back, we process it as a ChoiceResult
        StartCoroutine(ProcessChoiceResult(choice));
    }

    IEnumerator ProcessChoiceResult(NarratorChoice choice)
    {
        currentState = State.Typing;
        
        // Show the Narrator's reaction to what we clicked
        yield return StartCoroutine(TypeText(choice.resultingText, Color.white));

        // Only a choice with endsSequence skips the remaining steps; otherwise the flow returns to
        // key presses.
        if (choice.endsSequence)
        {
            StartTransition();
        }
        else
        {
            // Go back to standard Key-press flow
            currentState = State.WaitingForKey;
        }
    }

    // Unified Typing Coroutine
    IEnumerator TypeText(string message, Color color)
    {
        textDisplay.text = "";
        textDisplay.color = color;

        // Each character waits typeSpeed, so 100 characters at 0.035s take about 3.5s.
        for (int i = 0; i < message.Length; i++)
        {
            textDisplay.text += message[i];
            yield return new WaitForSeconds(typeSpeed);
        }
    }

    // --- Transition Logic ---
    void StartTransition()
    {
        // Guard so a second call cannot start another flash and scene load.
        if (currentState == State.Transitioning) return; 
        currentState = State.Transitioning;
        StartCoroutine(FinalSequence());
    }

    void CreateFlashUI()
    {
        GameObject canvasObj = new GameObject("FlashCanvas");
        Canvas c = canvasObj.AddComponent<Canvas>();
        c.renderMode = RenderMode.ScreenSpaceOverlay;
        // The high sorting order draws the flash above other overlay canvases; raycastTarget off
        // keeps it from taking clicks.
        c.sortingOrder = 9999; // Must be on top of everything
        canvasObj.AddComponent<UnityEngine.UI.CanvasScaler>();
        canvasObj.AddComponent<UnityEngine.UI.GraphicRaycaster>();

        GameObject imgObj = new GameObject("FlashImage");
        imgObj.transform.SetParent(canvasObj.transform, false);
        flashImage = imgObj.AddComponent<UnityEngine.UI.Image>();
        flashImage.color = new Color(1, 1, 1, 0); // Start invisible
        flashImage.raycastTarget = false;

        RectTransform rect = flashImage.rectTransform;
        rect.anchorMin = Vector2.zero;
        rect.anchorMax = Vector2.one;
        rect.offsetMin = Vector2.zero;
        rect.offsetMax = Vector2.zero;
    }

    IEnumerator FinalSequence()
    {
        float t = 0;
        // Speed up the initial flash (e.g., 0.25s instead of 3s)
        float flashInDuration = 0.25f; 
        
        while (t < flashInDuration)
        {
            t += Time.deltaTime;
            // Using Pow(t, 0.4f) makes the opacity jump up faster at the start
            float opacity = Mathf.Pow(t / flashInDuration, 0.4f);
            flashImage.color = new Color(1, 1, 1, opacity);
            yield return null;
        }
        // Time steps may stop the loop short of or past 1, so full white is set exactly here.
        flashImage.color = Color.white;

        // 2. THE "FUCK ICE" HOLD
        yield return new WaitForSeconds(2.0f); 

        // 3. Final transition
        SceneManager.LoadScene(nextSceneName);
    }
}
