/*
 * Fades the attached sprite's alpha from opaque to transparent over fadeTime seconds, then
 * destroys the GameObject; without a SpriteRenderer it still destroys itself after the same delay.
 */
using UnityEngine;

public class FadeAndDelete : MonoBehaviour
{
    public float fadeTime = 2f;   // seconds
    private SpriteRenderer sr;
    private float t;

    void Awake()
    {
        sr = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        if (fadeTime <= 0f)
            fadeTime = 0.01f; // avoid division by zero

        t += Time.deltaTime / fadeTime;

        if (sr != null)
        {
            Color c = sr.color;
            c.a = Mathf.Lerp(1f, 0f, t);
            sr.color = c;
        }

        if (t >= 1f)
        {
            Destroy(gameObject);
        }
    }

}
