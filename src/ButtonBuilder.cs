/*
 * Builds a ButtonArtifact with name, description, icon, the id of its tab, a button type, an
 * optional godpower id and the delegate to run on click.
 */
using System;
using UnityEngine;

public class ButtonBuilder : ArtifactBuilder<ButtonBuilder, ButtonArtifact>
{
    public ButtonBuilder(string id) : base(new ButtonArtifact(id))
    {
    }

    public ButtonBuilder SetName(string name) { instance.name = name; return this; }
    public ButtonBuilder SetDescription(string description) { instance.description = description; return this; }
    public ButtonBuilder SetIcon(Sprite icon) { instance.icon = icon; return this; }
    public ButtonBuilder SetTab(string tabId) { instance.tabId = tabId; return this; }
    public ButtonBuilder SetType(CoolButton.ButtonType type) { instance.type = type; return this; }

    public ButtonBuilder SetGodpowerId(string godpowerId) { instance.godpowerId = godpowerId; return this; }
    public ButtonBuilder SetFunction(Action action)
    {
        // Stores the delegate as it is; a later call replaces it, and null is accepted.
        instance.onClick = action;
        return this;
    }
}
