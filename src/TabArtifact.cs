/*
 * Serializable tab record with name, description and icon.
 */
using UnityEngine;
using System;

[System.Serializable]
public class TabArtifact : Artifact
{
    public string name;
    public string description;
    public Sprite icon;
    public TabArtifact(string id) : base(id) { }
}
