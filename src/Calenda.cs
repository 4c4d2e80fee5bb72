using System;
using UnityEngine;

/// <summary>
/// Calenda — solar calendar singleton with 15 days per month and eight named months.
/// Ticks time. Fires day/month/year events.
/// Provides GetFormattedDate() for UI display (MM/DD/YYYY).
/// </summary>
public class Calenda : MonoBehaviour
{
    public static int Year => Instance.year;
    public static int Day  => Instance.day;
    /// <summary>
    /// Month count comes from this array: eight months of 15 days gives a 120-day year.
    /// </summary>
    public static readonly string[] Months = new string[] { "Gecko", "BlueNight", "Krummple", "Dank", "Xiphos", "Bodelcome", "Finnja", "Blahaj" };
    public static float TimeScale { get; private set; } = 1f;
    public static void SetTimeScale(float scale)
    {
        // Upper bound of 1700 keeps one frame from covering too many days; at 0 time stops.
        TimeScale = Mathf.Clamp(scale, 0f, 1700f);
        Debug.Log($"Time scale set to {TimeScale}x");
    }
    public static int MonthIndex => Calenda.Instance.monthIndex;
    public static string MonthName => Months[Calenda.Instance.monthIndex];
    /// <summary>
    /// Fraction of the current day, 0 to just under 1.
    /// </summary>
    public static float DayProgress => Calenda.Instance.dayTimer / SecondsPerDay;

    // ─── Constants ───────────────────────────────────────────────────────────
    public const float SecondsPerDay = 5f; // real seconds per game day 
    public const int   DaysPerMonth  = 15;

    // ─── State ───────────────────────────────────────────────────────────────
    [SerializeField] private int year     = 1;
    [SerializeField] private int day      = 1;  // 1–15
    [SerializeField] private int monthIndex = 0;

    public float dayTimer;

    // ─── Singleton ───────────────────────────────────────────────────────────
    public static Calenda Instance { get; private set; }

    // ─── Events ──────────────────────────────────────────────────────────────    
    public static event Action OnDayChanged;
    public static event Action OnMonthChanged;
    public static event Action OnYearChanged;

    private void Awake()
    {
        if (Instance != null && Instance != this) { Destroy(gameObject); return; }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }
    // ─── Update ──────────────────────────────────────────────────────────────

    private void Update()
    {
        if (!Globals.IsActive) return;

        // A frame that adds more than 5 seconds of game time advances as many days as it covers.
        dayTimer += Time.deltaTime * TimeScale;
        while (dayTimer >= SecondsPerDay)
        {
            dayTimer -= SecondsPerDay;
            AdvanceDay();
        }
    }

    // ─── Internal ────────────────────────────────────────────────────────────

    private void AdvanceDay()
    {
        day++;

        // OnDayChanged fires after the rollover, so handlers see the new day's date; on the first
        // day of a month it follows OnMonthChanged.
        if (day > DaysPerMonth)
        {
            day = 1;
            AdvanceMonth();
        }
        OnDayChanged?.Invoke();
    }

    private void AdvanceMonth()
    {
        monthIndex++;

        if (monthIndex >= Months.Length)
        {
            monthIndex = 0;
            year++;
            // On a year rollover OnYearChanged fires before OnMonthChanged, and both see month
            // index 0.
            OnYearChanged?.Invoke();
        }

        OnMonthChanged?.Invoke();
    }

    // ─── Public API ──────────────────────────────────────────────────────────
    // --- Global Progress Time Cycle Utility ---
    public static float GetGlobalCycleProgress()
    {
        // Example: month index 2, day 5, half a day elapsed gives 35.5; modulo 60 yields about
        // 0.59. The 60-day cycle is half of a 120-day year.
        float currentCompositeDay = (Instance.monthIndex * DaysPerMonth) + Instance.day + DayProgress;
        float totalDayCycleDuration = 60f;
        return (currentCompositeDay % totalDayCycleDuration) / totalDayCycleDuration;
    }
    /// <summary> Formatted as MM/DD/YYYY for UI display. </summary>
    public static string GetFormattedDate()
    {
        int monthNumber = MonthIndex + 1;
        return $"{monthNumber:00}/{Day:00}/{Year:0000}";
    }
    /// <summary> Restores calendar state on load. </summary>
    public static void SetDate(int newYear, int newMonthIndex, int newDay)
    {
        // Out-of-range saved values are clamped instead of rejected, and the partial day is
        // discarded.
        Instance.year = Mathf.Max(1, newYear);
        Instance.monthIndex = Mathf.Clamp(newMonthIndex, 0, Months.Length - 1);
        Instance.day   = Mathf.Clamp(newDay, 1, DaysPerMonth);
        Instance.dayTimer  = 0f;
    }
}
