using UnityEngine;
using System.Collections;

public class TreeView : RenderableObject {

    private Coroutine _shakeCoroutine;
    private Vector3 _shakeOrigin;

    public void Shake()
    {
        // A coroutine cannot start on an inactive object, so inactive trees are ignored.
        if (!gameObject.activeInHierarchy) return;

        // If already shaking, restart the coroutine from the position the stopped shake began at
        if (_shakeCoroutine != null) { StopCoroutine(_shakeCoroutine); transform.position = _shakeOrigin; }
        _shakeCoroutine = StartCoroutine(ShakeCoroutine());
    }

    private IEnumerator ShakeCoroutine()
    {
        Vector3 originalPos = _shakeOrigin = transform.position;
        float duration = 0.3f;
        float timer = 0;

        while (timer < duration)
        {
            // Random jitter around the original position
            float x = Random.Range(-0.1f, 0.1f);
            float y = Random.Range(-0.05f, 0.05f);
            
            transform.position = originalPos + new Vector3(x, y, 0);
            
            // Counted in deltaTime, so the shake lasts about 0.3 seconds at any frame rate.
            timer += Time.deltaTime;
            yield return null; // Wait one frame
        }
        
        // Restores the position held when this shake began.
        transform.position = originalPos; // Reset to exact start
    }
    
    public void FallOver()
    {
        if (!gameObject.activeInHierarchy) return;

        // Add Rigidbody so it moves
        Rigidbody2D rb = gameObject.AddComponent<Rigidbody2D>();
        // Gravity scale 1 uses the project's normal 2D gravity.
        rb.gravityScale = 1;
        
        // Add some random rotation so they don't all fall the same way
        rb.angularVelocity = Random.Range(-200f, 200f);

        // Start the deletion process
        FadeAndDelete fd = this.gameObject.AddComponent<FadeAndDelete>();
        fd.fadeTime = 3;
    }

}
