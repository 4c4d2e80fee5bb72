/*
 * Serializable illness definition: text, a transmission value, a contagious flag, lists of carrier
 * and infected species ids, and three callbacks that each take an Agent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class IllnessArtifact : Artifact
{
    public string name;
    public string description;
    public float transmission = .8f; //between 0 and 1

    public bool contagious = false;
    public List<string> carrierspecies = new List<string>();
    public List<string> infectedspecies = new List<string>();

    public Action<Agent> functionbegin;
    public Action<Agent> functionnorm;
    public Action<Agent> functionend;

    public IllnessArtifact(string id) : base(id) { }
}
