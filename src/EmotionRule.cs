/*
 * One need's emotion names for mild, medium and high intensity.
 */
using System;

[Serializable]
public class EmotionRule
{
    public string need;          // "stress"
    public string mildEmotion;   // "Nervous"
    public string mediumEmotion;  // "Anxious"
    public string highEmotion;    // "Panicked"
}
