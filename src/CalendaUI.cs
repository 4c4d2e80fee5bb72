/*
 * Shows the calendar's date as text and its progress through the day as an image fill. The text
 * refreshes on enable and on each Calenda day, month or year event, while the fill is re-read from
 * Calenda.DayProgress every frame. Subscriptions are paired in OnEnable and OnDisable, so a
 * disabled view gets no refreshes.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class CalendaUI : MonoBehaviour
{
    [SerializeField] private Image dayBarFill;
    [SerializeField] private TMP_Text dateText;

    private RectTransform fillRect;
    private float fullWidth;

    private void Awake()
    {
        if (dayBarFill != null)
        {
            fillRect = dayBarFill.rectTransform;
            fullWidth = fillRect.sizeDelta.x;
        }
    }

    private void OnEnable()
    {
        // Listen to the specific events your Calenda script fires
        Calenda.OnDayChanged += RefreshText;
        Calenda.OnMonthChanged += RefreshText;
        Calenda.OnYearChanged += RefreshText;
        RefreshText();
    }

    private void OnDisable()
    {
        Calenda.OnDayChanged -= RefreshText;
        Calenda.OnMonthChanged -= RefreshText;
        Calenda.OnYearChanged -= RefreshText;
    }
    private void Update()
    {
        if (dayBarFill == null || Calenda.Instance == null) return;

        // Clamp01 keeps the fill inside 0..1, so a DayProgress of 1.2 shows as a full bar and -0.1
        // as empty.
        dayBarFill.fillAmount = Mathf.Clamp01(Calenda.DayProgress);
    }

    private void RefreshText()
    {
        // Before the calendar has woken there is no date yet; the next date change sets it.
        if (dateText != null && Calenda.Instance != null)
        {
            dateText.text = Calenda.GetFormattedDate();
        }
    }

    /// <summary>
    /// The 11–13 check runs first so those endings get "th": 112 % 100 = 12 gives "112th", while 22
    /// % 10 = 2 gives "22nd".
    /// </summary>
    private string Ordinal(int number)
    {
        if (number % 100 >= 11 && number % 100 <= 13)
            return number + "th";

        return (number % 10) switch
        {
            1 => number + "st",
            2 => number + "nd",
            3 => number + "rd",
            _ => number + "th",
        };
    }
}
