/*
 * Counts game wakeups across sessions in PlayerPrefs, reading zero when nothing is stored and
 * saving after every change.
 */
using UnityEngine;

public static class NarratorTracker
{
    private const string WAKEUP_KEY = "Narrator_WakeupCountBALLS3";

    public static int GetWakeupCount() => PlayerPrefs.GetInt(WAKEUP_KEY, 0);

    public static void IncrementWakeup()
    {
        int current = GetWakeupCount();
        PlayerPrefs.SetInt(WAKEUP_KEY, current + 1);
        PlayerPrefs.Save();
    }

    public static void ResetTracker()
    {
        PlayerPrefs.SetInt(WAKEUP_KEY, 0);
        PlayerPrefs.Save();
    }
}
