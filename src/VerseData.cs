/*
 * Serializable data holding a verse's name, an int array seed and a mode string.
 */
using System;

[Serializable]
public class VerseData
{
    public string verseName;
    public int[] seed;
    public string mode;
}
