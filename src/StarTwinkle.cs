/*
 * Pulses an object's uniform scale along a sine wave around baseScale, with a random phase per
 * instance so objects pulse out of sync.
 */
using UnityEngine;

public class StarTwinkle : MonoBehaviour
{
    public float speed;
    public float amount;
    public float baseScale;

    private float _offset;

    void Awake()
    {
        _offset = Random.value * Mathf.PI * 2f;
    }

    void Update()
    {
        float t  = Time.time * speed + _offset;
        // E.g. baseScale 1 and amount 0.2 swing the scale between 0.8 and 1.2.
        float sc = baseScale * (1f + Mathf.Sin(t) * amount);
        transform.localScale = Vector3.one * sc;
    }
}
