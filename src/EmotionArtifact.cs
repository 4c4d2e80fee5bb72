/*
 * Serializable emotion set: single and blended emotion rules, plus the names used for the calm
 * state and as the fallback.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class EmotionArtifact : Artifact
{
    // Core Emotion Fields
    public List<EmotionRule> singleEmotions = new();
    public List<BlendedEmotionRule> blendedEmotions = new();
    public string calmEmotion = "Calm";
    public string fallbackEmotion = "Unsettled";

    public EmotionArtifact(string id) : base(id) { }
}
