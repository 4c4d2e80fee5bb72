using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// SaveManager automatically gathers data across all Instance-based managers
/// without requiring SaveState to explicitly reference each new system.
/// </summary>
public class SaveManager : InfiniteManager
{
    private static string savePath;
    public static bool IsLoading { get; private set; }

    public override void Init()
    {
        // Initialize save path inside your Init method
        savePath = Application.persistentDataPath + "/savegame.json";
    }

    public static void SaveGame()
    {
        var ctx = new SaveContext();
        var wrapper = new MasterSaveWrapper
        {
            year = Calenda.Year,
            month = Calenda.MonthIndex,
            day = Calenda.Day
        };

        // 1. Assign IDs first (Critical for cross-references)
        var managers = InfiniteBox.Instance.GetAllManagers();
        // Every manager assigns IDs before any serializes, so cross-manager references resolve
        // regardless of manager order.
        foreach (var manager in managers)
        {
            manager.PreSave(ctx);
        }

        // 2. Serialize each manager placing into its own string payload map isolated by ManagerName
        foreach (var manager in managers)
        {
            string payloadJson = manager.SaveData(ctx);
            // A manager returning empty data gets no entry and is skipped on load.
            if (!string.IsNullOrEmpty(payloadJson))
            {
                wrapper.managerKeys.Add(manager.ManagerName);
                wrapper.managerPayloads.Add(payloadJson);
            }
        }

        File.WriteAllText(savePath, JsonUtility.ToJson(wrapper, true));
        Debug.Log("Game Saved Modularly!");
    }

    public static void LoadGame()
    {
        if (!File.Exists(savePath)) return;
        
        // Tell the helper to start the routine
        CoroutineRunner.Instance.StartCoroutine(LoadGameRoutine());
    }
    /// <summary>
    /// Run on CoroutineRunner, since the InfiniteBox object destroyed below would end any
    /// coroutine it hosted.
    /// </summary>
    private static System.Collections.IEnumerator LoadGameRoutine()
    {
        // 1. Read the file contents into memory
        string rawJson = File.ReadAllText(savePath);

        // 2. Destroy current world state visuals
        if (InfiniteBox.Instance != null)
        {
            // The file is already in memory, so a read error throws before the world is destroyed.
            UnityEngine.Object.Destroy(InfiniteBox.Instance.gameObject);
        }

        // Wait one frame for Unity to complete the destruction safely
        yield return null;

        // 3. Load Main Scene
        AsyncOperation loadOperation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("World");
        yield return loadOperation; // Wait until scene loading finishes

        var wrapper = JsonUtility.FromJson<MasterSaveWrapper>(rawJson);
        Calenda.SetDate(wrapper.year, wrapper.month, wrapper.day);
        
        IsLoading = true;
        var ctx = new SaveContext();
        var managers = InfiniteBox.Instance.GetAllManagers();
        var payloadMap = new Dictionary<string, string>();
        for (int i = 0; i < wrapper.managerKeys.Count; i++)
        {
            // Duplicate keys keep the last payload.
            payloadMap[wrapper.managerKeys[i]] = wrapper.managerPayloads[i];
        }

        // 3. Spawn objects into scene
        foreach (var manager in managers)
        {
            // All managers clear before any loads, so no clear wipes another manager's loaded
            // objects.
            manager.ClearForLoad();
        }
        foreach (var manager in managers)
        {
            if (payloadMap.TryGetValue(manager.ManagerName, out string payload))
            {
                manager.LoadInstantiate(ctx, payload);
            }
        }

        // 4. Resolve connections between them
        foreach (var manager in managers)
        {
            // Runs only after every manager has instantiated, so all loaded IDs are registered in
            // ctx.
            manager.LoadResolve(ctx);
        }

        IsLoading = false;
        Debug.Log("Game Loaded Modularly!");
    }
}
