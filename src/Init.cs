/*
 * Reads the process command-line arguments on Awake and picks a loader. With -modded it creates a
 * ModLoader object kept across scene loads; otherwise it creates an object carrying
 * MenuSceneLoader.
 */
using UnityEngine;

public class Init : MonoBehaviour
{
    void Awake()
    {
        string[] args = System.Environment.GetCommandLineArgs();

        bool hasLauncher = true;
        bool hasModded = false;

        // Matches are exact and case-sensitive, and args also holds the executable path as its
        // first element.
        foreach (var arg in args)
        {
            if (arg == "-launcher")
            {
                hasLauncher = true;
            }
            if (arg == "-modded")
            {
                hasModded = true;
            }
        }

        if (!hasLauncher)
        {
            Debug.LogWarning("Missing -launcher argument. Exiting game...");
            Application.Quit();
            return; // stops here if no launcher
        }

        if (hasModded && hasLauncher)
        {
            GameObject loaderObj = new GameObject("ModLoader");
            loaderObj.AddComponent<ModLoader>();
            DontDestroyOnLoad(loaderObj);
        }
        else
        {
            GameObject rng = new GameObject("FuckTeldaria");
            rng.AddComponent<MenuSceneLoader>();
        }
    }
}
