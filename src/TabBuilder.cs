/*
 * Sets the name, description and icon of a TabArtifact through chained calls.
 */
using UnityEngine;

public class TabBuilder : ArtifactBuilder<TabBuilder, TabArtifact>
{
    public TabBuilder(string id) : base(new TabArtifact(id))
    {
    }

    public TabBuilder SetName(string name) { instance.name = name; return this;}
    public TabBuilder SetDescription(string description) { instance.description = description; return this;}
	public TabBuilder SetIcon(Sprite icon) { instance.icon = icon; return this; }

}
