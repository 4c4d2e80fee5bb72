/*
 * Builds a TreeArtifact: max health, sprite, big-sprite flag, size id, and the resources it drops.
 */
using System.Collections.Generic;
using UnityEngine;

public class TreeBuilder : ArtifactBuilder<TreeBuilder, TreeArtifact>
{
    public TreeBuilder(string id) : base(new TreeArtifact(id))
    {
    }

	public TreeBuilder SetHealth(int hp) { instance.maxHealth = hp; return this; }

    public TreeBuilder SetSprite(Sprite sprite) { instance.sprite = sprite; return this; }
	
	public TreeBuilder SetBigSprite(bool big) {instance.bigSprite = big; return this;}

	public TreeBuilder SetSizeID(string sizeid) {instance.sizeid = sizeid; return this;}

	public TreeBuilder AddResource(string resourceId, int amount)
	{
		// The drop list is created on the first add if it is null; every later call appends, so
		// the same item id can appear more than once.
		if (instance.resourcesToAdd == null)
			instance.resourcesToAdd = new List<ResourceDrop>();

		instance.resourcesToAdd.Add(new ResourceDrop { itemId = resourceId, amount = amount });
		return this;
	}
}
