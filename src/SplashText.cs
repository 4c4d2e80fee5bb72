using UnityEngine;
using TMPro;

public class SplashText : MonoBehaviour
{
    public TextMeshProUGUI textElement; // Drag your UI TextMeshPro element here
    public string[] splashTexts;        // Add your texts in the Inspector

    public float animationSpeed = 2f;
    public float scaleAmount = 0.1f;

    private Vector3 baseScale;

    void Start()
    {
        // Kept fixed so the pulse scales around the original size rather than compounding each
        // frame.
        baseScale = textElement.transform.localScale;
        SetRandomText();
    }

    void Update()
    {
        AnimateText();
    }

    private void SetRandomText()
    {
        if (splashTexts == null || splashTexts.Length == 0) return;
        
        // Pick a random index
        int index = Random.Range(0, splashTexts.Length);
        textElement.text = splashTexts[index];
    }

    private void AnimateText()
    {
        // Pulsing effect using sine wave
        float scale = 1.0f + Mathf.Sin(Time.time * animationSpeed) * scaleAmount;
        // With scaleAmount 0.1 the size swings between 0.9 and 1.1 times baseScale.
        textElement.transform.localScale = baseScale * scale;
    }
}
