/*
 * Creates a loose item drop near a position, jittered by up to 0.2 units, that shows the item's
 * icon and hands the item to a ResourceDropView.
 */
using UnityEngine;

public static class ResourceDropSpawner
{
    public static void Spawn(ItemArtifact item, Vector3 position)
    {
        GameObject dropObj = new GameObject("Drop_" + item.displayName);
        dropObj.transform.position = position + (Random.insideUnitSphere * 0.2f);
        
        SpriteRenderer sr = dropObj.AddComponent<SpriteRenderer>();
        sr.sprite = item.icon;
        sr.sortingOrder = 5;

        var view = dropObj.AddComponent<ResourceDropView>();
        view.Init(item);
    }
}
