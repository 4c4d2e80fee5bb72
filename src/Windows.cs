/*
 * Keeps a single, scene-persistent registry of windows that are looked up by id. Show pauses the
 * game, shelves the current godpower, closes the tab panel and opens the window.
 * Internal_CloseStateUpdate undoes this for each window and makes the game active again only when
 * no window remains open.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class Windows : MonoBehaviour
{
    public static Windows Instance { get; private set; }

    [SerializeField] public List<Window> windows = new List<Window>();

    public Tabs tabs;

    public HashSet<Window> openWindows = new();

    void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject); 
            return;
        }

        Instance = this;
        DontDestroyOnLoad(gameObject); 
    }

    public void Show(string id)
    {
        var window = windows.FirstOrDefault(x => x.id == id);
        if (window == null)
        {
            Debug.LogWarning($"[Windows] No window with id '{id}'");
            return;
        }

        Globals.Instance.gameState = GameState.Inactive;
        GodpowersManager.Instance.ShelvePower();

        if (tabs != null) tabs.CloseTab();

        window.Open();

        // The set ignores duplicates, so showing an already open window doesn't count it twice.
        openWindows.Add(window);
    }

    public void Close(string id)
    {
        var window = windows.FirstOrDefault(x => x.id == id);
        if (window == null) return;

        // This only asks the window to close. openWindows and the game state change in
        // Internal_CloseStateUpdate.
        window.Close();
    }

    public void Internal_CloseStateUpdate(string id)
    {
        var window = windows.FirstOrDefault(x => x.id == id);
        if (window == null) return;

        openWindows.Remove(window);

        GodpowersManager.Instance.UnshelvePower();

        if (openWindows.Count == 0)
        {
            Globals.Instance.gameState = GameState.Active;
        }
    }

    public void CloseAll()
    {
        // Iterates over a copy, so the set can change while the windows close.
        foreach (var win in openWindows.ToArray())
        {
            win.Close();
        }
    }

    public bool IsOpen(string id) => openWindows.Any(w => w.id == id);
}
