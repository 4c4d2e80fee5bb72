/*
 * Plain serializable data for the narrator: a sequence is an ordered list of steps. Each step is
 * either colored text or a prompt with buttons, and each button's endsSequence flag decides
 * whether it completes the wakeup.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class NarratorEventStep
{
    public bool isChoiceMode;
    public string text;
    public Color textColor = Color.white;
    public List<NarratorChoice> choices = new List<NarratorChoice>();
}

[System.Serializable]
public class NarratorChoice
{
    public string buttonLabel;
    public string resultingText;
    public bool endsSequence; // If true, pressing this button completes the wakeup
    public string tooltipTitle;
    public string tooltipDesc;
}

[System.Serializable]
public class NarratorWakeupSequence
{
    public List<NarratorEventStep> steps = new List<NarratorEventStep>();
}
