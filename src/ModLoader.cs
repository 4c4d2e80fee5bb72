/*
 * Finds mod folders beside the game's data folder and reads each folder's manifest. It compiles
 * the folder's C# scripts in memory with Roslyn against the assemblies already loaded, then loads
 * the result into the running process. Mods that load and mods that fail to compile or load go
 * into two static lists, which later calls and the mod list screen read. After loading, each mod's
 * MonoBehaviour named Core is attached under a persistent Mods object, and a helper object
 * switches to the Menu scene. InitializeMapMods can later attach each mod's MapRun component to
 * that same parent, once per type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Newtonsoft.Json;
using static UnityEngine.Application;
using UnityEngine;

public class ModLoader : MonoBehaviour
{
    /// <summary>
    /// Both paths are rebuilt from Application.dataPath on every access, so they always resolve two
    /// levels above the data folder.
    /// </summary>
    public static string LoaderLogPath =>
        Path.Combine(dataPath, "../../loader.log"); // relative to MODS/ parent
    public static string ModsRootPath =>
        Path.Combine(dataPath, "../../MODS"); // one level above each mod

    /// <summary>
    /// Shared by LoadMods, both initializers and the getters below; LoadMods empties both lists at
    /// the start of each run.
    /// </summary>
    private static List<LoadedMod> loadedMods = new List<LoadedMod>();
    private static List<ModInfo> failedMods = new List<ModInfo>();

    /// <summary>
    /// Created lazily by whichever initializer runs first, then reused so every mod lives under one
    /// persistent object.
    /// </summary>
    private static GameObject modsParent;

    public void Start()
    {
        LoadMods();

    }

    public static void LoadMods()
    {
        // Does nothing if the folder already exists, and on a first run it keeps GetDirectories
        // below from throwing.
        Directory.CreateDirectory(ModsRootPath);

        // Passing false overwrites the loader log on each run instead of appending.
        using (var loaderLog = new StreamWriter(LoaderLogPath, false))
        {
            loaderLog.WriteLine($"[Loader] Starting mod load at {DateTime.Now}");
            // Clearing here keeps a second LoadMods call from listing the same mods twice.
            loadedMods.Clear();
            failedMods.Clear();

            var modDirs = Directory.GetDirectories(ModsRootPath);

            foreach (string modDir in modDirs)
            {
                // Each mod folder gets its own log, overwritten per run; AutoFlush writes every
                // line straight away, so earlier lines are already on disk if a later step throws.
                using (var modLog = new StreamWriter(Path.Combine(modDir, "mod.log"), false))
                {
                    modLog.AutoFlush = true;
                    modLog.WriteLine("--- Log Started for " + Path.GetFileName(modDir) + " ---");

                    string oldJsonPath = Path.Combine(modDir, "starseekermod.json");
                    string newJsonPath = Path.Combine(modDir, "infinitemod.json");

                    // Migration logic
                    if (File.Exists(oldJsonPath))
                    {
                        // An old-named manifest is renamed only when no new one exists; otherwise
                        // the new file wins and the old one is deleted.
                        if (!File.Exists(newJsonPath))
                        {
                            File.Move(oldJsonPath, newJsonPath);
                        }
                        else
                        {
                            File.Delete(oldJsonPath);
                        }
                    }

                    // Folders without a manifest are skipped here and are never added to
                    // failedMods, so they appear in neither list.
                    if (!File.Exists(newJsonPath))
                    {
                        modLog.WriteLine($"[ERROR] infinitemod.json not found.");
                        continue;
                    }

                    ModInfo info;
                    try {
                        string jsonContent = File.ReadAllText(newJsonPath);

                        // Migration: Add autofix field if missing
                        if (!jsonContent.Contains("\"autofix\""))
                        {
                            // The check is a plain substring test, and the field goes in just
                            // before the last closing brace, e.g. {"name":"A"} is rewritten on
                            // disk as {"name":"A",\n  "autofix": true\n}.
                            int lastBrace = jsonContent.LastIndexOf('}');
                            if (lastBrace != -1)
                            {
                                jsonContent = jsonContent.Insert(lastBrace, ",\n  \"autofix\": true\n");
                                File.WriteAllText(newJsonPath, jsonContent);
                            }
                        }

                        // ModInfo has no autofix member; Json.NET ignores unknown properties by
                        // default. A parse failure is logged and skipped, not added to failedMods.
                        info = JsonConvert.DeserializeObject<ModInfo>(jsonContent);
                        info.ModPath = modDir;
                    }
                    catch (Exception e) {
                        modLog.WriteLine("[ERROR] Failed to parse JSON: " + e.Message);
                        continue;
                    }
                    // Compile scripts in "MODS/<modname>/scripts/"
                    string scriptsFolder = Path.Combine(modDir, "scripts");
                    // A mod with a manifest but no scripts folder is skipped and not recorded as
                    // failed.
                    if (!Directory.Exists(scriptsFolder))
                    {
                        modLog.WriteLine($"[WARNING] No 'scripts' folder found in {modDir}");
                        continue;
                    }

                    var syntaxTrees = new List<SyntaxTree>();
                    // Searches subfolders too. Roslyn reports syntax errors as diagnostics rather
                    // than throwing, so this catch mostly covers files that can't be read; such
                    // files are dropped and the rest still compile.
                    foreach (var csFile in Directory.GetFiles(scriptsFolder, "*.cs", SearchOption.AllDirectories))
                    {
                        try
                        {
                            string code = File.ReadAllText(csFile);
                            syntaxTrees.Add(CSharpSyntaxTree.ParseText(code));
                        }
                        catch (Exception e)
                        {
                            modLog.WriteLine($"[ERROR] Failed to parse script {Path.GetFileName(csFile)}: {e.Message}");
                        }
                    }

                    // References every loaded assembly that has a file on disk. Assemblies loaded
                    // from bytes, including earlier mods, have an empty Location and are left out.
                    var references = AppDomain.CurrentDomain.GetAssemblies()
                                                .Where(a => !a.IsDynamic && !string.IsNullOrEmpty(a.Location))
                                                .Select(a => MetadataReference.CreateFromFile(a.Location));
                    // The manifest name becomes the assembly name.
                    var compilation = CSharpCompilation.Create(
                        info.name + ".dll",
                        syntaxTrees,
                        references,
                        new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary)
                    );

                    using (var ms = new MemoryStream())
                    {
                        // The compiled assembly goes into memory only; no file is written.
                        var result = compilation.Emit(ms);
                        // On failure every diagnostic is logged, warnings included, and the
                        // manifest is recorded in failedMods.
                        if (!result.Success)
                        {
                            modLog.WriteLine("[ERROR] Compilation failed:");
                            foreach (var diag in result.Diagnostics)
                                modLog.WriteLine($"  {diag}");

                            failedMods.Add(info);
                            continue;
                        }

                        try
                        {
                            ms.Seek(0, SeekOrigin.Begin);
                            // Loads the compiled bytes into the current application domain.
                            Assembly modAssembly = Assembly.Load(ms.ToArray());
                            loadedMods.Add(new LoadedMod(info, modAssembly));
                            modLog.WriteLine("[SUCCESS] Mod loaded and assembly injected.");
                        }
                        catch (Exception e)
                        {
                            modLog.WriteLine("[ERROR] Assembly Load Error: " + e.Message);
                            failedMods.Add(info);
                        }
                    }
                }
            }
            // The counts cover only mods that reached compilation; skipped folders are in neither
            // number.
            loaderLog.WriteLine($"[Loader] Finished. {loadedMods.Count} loaded, {failedMods.Count} failed.");
            // Runs only after every folder has been processed, so each Core sees all other mods
            // already loaded.
            InitializeMods();
            // This persistent object carries MenuSceneLoader, which loads the Menu scene on the
            // frame after it starts.
            GameObject menuLoader = new GameObject("DankIsGay");
            menuLoader.AddComponent<MenuSceneLoader>();
            UnityEngine.Object.DontDestroyOnLoad(menuLoader);
        }

    }
    /// <summary>
    /// For each loaded mod, takes the first type named Core that derives from MonoBehaviour and
    /// adds it to a new child object named after the mod. Errors such as a failed GetTypes are
    /// caught per mod, so one bad mod doesn't stop the others. Each call adds a fresh holder for
    /// every mod.
    /// </summary>
    private static void InitializeMods()
    {
        if (loadedMods.Count == 0) return;

        // 1) Create (or reuse) a single "Mods" parent to hold everything
        if (modsParent == null)
        {
            modsParent = new GameObject("Mods");
            UnityEngine.Object.DontDestroyOnLoad(modsParent);
        }

        // 2) For each mod, find type "Core" (MonoBehaviour) and instantiate under modsParent
        foreach (LoadedMod lm in loadedMods)
        {
            try
            {
                // Find the Type named "Core" that is a MonoBehaviour
                Type initType = lm.Assembly.GetTypes()
                    .FirstOrDefault(t => t.Name == "Core" && typeof(MonoBehaviour).IsAssignableFrom(t));

                if (initType == null)
                {
                    Debug.LogWarning($"[ModLoader] Mod '{lm.Info.name}' does not contain a MonoBehaviour class named 'Core'. Skipping instantiation.");
                    continue;
                }

                // Create a child GameObject for this mod
                GameObject modHolder = new GameObject(lm.Info.name);
                // Children of the DontDestroyOnLoad root persist across scene loads with it.
                modHolder.transform.SetParent(modsParent.transform);

                // Add the Type as a component (so its Start()/Update() will run)
                modHolder.AddComponent(initType);

                Debug.Log($"[ModLoader] Instantiated Core MonoBehaviour for mod '{lm.Info.name}'.");
            }
            catch (Exception ex)
            {
                Debug.LogError($"[ModLoader] Failed to instantiate Core for mod '{lm.Info.name}': {ex}");
            }
        }
    }
    /// <summary>
    /// Adds each mod's MonoBehaviour named MapRun straight onto the shared Mods object. Mods
    /// without MapRun are skipped without a log entry.
    /// </summary>
    public static void InitializeMapMods()
    {
        if (loadedMods.Count == 0) return;

        // (0) Ensure a parent exists (so we don't spawn duplicates)
        if (modsParent == null)
        {
            modsParent = new GameObject("Mods");
            UnityEngine.Object.DontDestroyOnLoad(modsParent);
        }

        foreach (LoadedMod lm in loadedMods)
        {
            try
            {
                // (1) Find the MapRun type
                Type maprunType = lm.Assembly.GetTypes()
                    .FirstOrDefault(t => t.Name == "MapRun" && typeof(MonoBehaviour).IsAssignableFrom(t));

                if (maprunType == null)
                    continue;

                // (2) Does modsParent already have this component?
                if (modsParent.GetComponent(maprunType) != null)
                {
                    // Already there, skip
                    continue;
                }

                // (3) Add it under modsParent
                modsParent.AddComponent(maprunType);
                Debug.Log($"[ModLoader] Attached MapRun from mod '{lm.Info.name}'.");
            }
            catch (Exception ex)
            {
                Debug.LogError($"[ModLoader] Failed MapRun for '{lm.Info.name}': {ex}");
            }
        }
    }

    /// <summary>
    /// Both getters return the live lists, so callers see later reloads and can change their
    /// contents.
    /// </summary>
    public static List<LoadedMod> GetLoadedMods() => loadedMods;
    public static List<ModInfo> GetFailedMods() => failedMods;
}


/// <summary>
/// Manifest fields read from infinitemod.json by Json.NET.
/// </summary>
[Serializable]
public class ModInfo
{
    public string name;
    public string author;
    public string description;
    public string version;
    public bool autoUpdate;

    /// <summary>
    /// Excluded from JSON so a manifest can't set it; LoadMods fills it with the mod's folder after
    /// parsing.
    /// </summary>
    [JsonIgnore]
    public string ModPath;  // e.g., .../star_seeker/MODS/TestMod
}

/// <summary>
/// Pairs a parsed manifest with its compiled assembly; both are set once in the constructor.
/// </summary>
public class LoadedMod
{
    public ModInfo Info { get; }
    public Assembly Assembly { get; }
    public LoadedMod(ModInfo info, Assembly asm)
    {
        Info = info;
        Assembly = asm;
    }
}

public class MenuSceneLoader : MonoBehaviour
{
    private bool initialized = false;

    private void Start()
    {
        StartCoroutine(DelayedLoad());
    }

    private System.Collections.IEnumerator DelayedLoad()
    {
        // LoadScene by name needs a scene called Menu in the build settings.
        yield return null; // wait one frame to let ModLoader finish

        UnityEngine.SceneManagement.SceneManager.LoadScene("Menu");
    }
}
