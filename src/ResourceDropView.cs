/*
 * Shows a dropped item as a small sprite that bobs in place. Init stores the item, records the
 * resting position, scales the sprite and registers with the resource drop registry, and OnDestroy
 * unregisters it. Init must run after the object is placed, because that position becomes the bob
 * center.
 */
using UnityEngine;

public class ResourceDropView : RenderableObject
{
    private ItemArtifact item;

    private float floatTime;
    private Vector3 startPos;

    private const float FLOAT_SPEED = 2f;
    private const float FLOAT_HEIGHT = 0.25f;

    public ItemArtifact GetItem() => item;
    public void Init(ItemArtifact item)
    {
        this.item = item;
        
        startPos = transform.position;

        var sr = GetComponent<SpriteRenderer>();
        if (sr != null && sr.sprite != null)
        {
            Vector2 size = sr.sprite.bounds.size;

            // Each axis is scaled so the sprite spans 0.3 world units. A 1.5-unit-wide sprite gets
            // scaleX 0.2, and the aspect ratio is not kept.
            float scaleX = 0.3f / size.x;
            float scaleY = 0.3f / size.y;

            transform.localScale = new Vector3(scaleX, scaleY, 1f);
        }
        InfiniteBox.Instance.ResourceDrops.Register(this);
    }
    

    private void OnDestroy()
    {
        InfiniteBox.Instance.ResourceDrops?.Unregister(this);
    }

    private void Update()
    {
        // Floating motion
        floatTime += Time.deltaTime * FLOAT_SPEED;
        // The offset swings between -0.25 and +0.25 around startPos. At FLOAT_SPEED 2, one full
        // cycle takes about 3.14 seconds.
        transform.position =
            startPos + Vector3.up * Mathf.Sin(floatTime) * FLOAT_HEIGHT;
    }

}
