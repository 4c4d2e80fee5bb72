/*
 * Shows a capped feed of text entries that expire after a set time. AddEvent spawns a copy of the
 * prefab under the parent, sets its text, queues it and starts a timer that removes it later. If
 * the queue then holds more than maxEvents, the oldest entries are dropped at once. The timer path
 * and the trimming path both work on the same queue.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class EventUI : MonoBehaviour
{
    public static EventUI Instance;

    [SerializeField]
    private Transform contentParent;
    [SerializeField]
    private GameObject eventPrefab;

    [SerializeField]
    private int maxEvents = 5;
    [SerializeField]
    private float eventLifetime = 5f;

    /// <summary>
    /// Oldest entry first. Entries destroyed elsewhere compare equal to null through Unity's object
    /// equality.
    /// </summary>
    private readonly Queue<GameObject> spawnedEvents = new Queue<GameObject>();

    private void Awake()
    {
        Instance = this;
    }

    public void AddEvent(string message)
    {
        if (eventPrefab == null || contentParent == null)
        {
            return;
        }

        GameObject newEvent = Instantiate(eventPrefab, contentParent);
        TMP_Text textComponent = newEvent.GetComponentInChildren<TMP_Text>();

        if (textComponent != null)
        {
            textComponent.text = message;
        }
        else
        {
            Debug.LogWarning("Regger");
        }

        spawnedEvents.Enqueue(newEvent);

        StartCoroutine(DestroyEventAfterTime(newEvent, eventLifetime));

        // With maxEvents 5, the sixth call leaves Count at 6, so one oldest entry is removed.
        while (spawnedEvents.Count > maxEvents)
        {
            RemoveOldestEvent();
        }
    }

    private IEnumerator DestroyEventAfterTime(GameObject eventObject, float delay)
    {
        yield return new WaitForSeconds(delay);

        // An entry already dropped by trimming compares equal to null here, so it is skipped.
        if (eventObject != null)
        {
            RemoveSpecificEvent(eventObject);
        }
    }

    private void RemoveOldestEvent()
    {
        // Null entries are discarded, so each call destroys at most one live entry.
        while (spawnedEvents.Count > 0)
        {
            GameObject oldest = spawnedEvents.Dequeue();

            if (oldest != null)
            {
                Destroy(oldest);
                return;
            }
        }
    }

    private void RemoveSpecificEvent(GameObject target)
    {
        // Rebuilds the queue without the target, so the remaining entries keep their order.
        Queue<GameObject> updatedQueue = new Queue<GameObject>();

        while (spawnedEvents.Count > 0)
        {
            GameObject current = spawnedEvents.Dequeue();

            if (current == target)
            {
                if (current != null)
                {
                    Destroy(current);
                }
                continue;
            }

            updatedQueue.Enqueue(current);
        }

        while (updatedQueue.Count > 0)
        {
            spawnedEvents.Enqueue(updatedQueue.Dequeue());
        }
    }
}
