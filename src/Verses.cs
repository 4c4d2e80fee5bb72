/*
 * Manages verse folders in a VERSES directory reached by going up two levels from
 * Application.dataPath. Each verse has its own folder with a verse.json, and current_verse.txt in
 * the root names the active verse. CreateVerse and LoadVerse both end in SetCurrentVerse, which
 * sets CurrentVerse and rewrites that pointer file. Loading any verse therefore also makes it the
 * verse that LoadCurrentVerse returns next time. GetCurrentPlanet reads currentPlanet.json from
 * the current verse's folder and needs a verse already loaded.
 */
using System.IO;
using UnityEngine;

public static class Verses
{
    public static string planetstring;
    public static string loadVerse = "nasdugydasdssrtfcadsdas";
    public static string VersesRootPath
    {
        get { return Path.Combine(Application.dataPath, "../../VERSES"); }
    }

    private static string CurrentVersePath
    {
        get { return Path.Combine(VersesRootPath, "current_verse.txt"); }
    }

    public static VerseData CurrentVerse { get; private set; }

    // ----------------------------
    // Load or Generate
    // ----------------------------

    public static void LoadChosenVerse()
    {
        // Loads the verse named by the loadVerse field and makes it current.
        LoadVerse(loadVerse);
    }

    public static VerseData CreateVerse(string verseName, int[] seed, string mode)
    {
        EnsureRootExists();

        // A seed must have exactly four numbers; anything else, or null, logs an error and creates
        // nothing.
        if (seed == null || seed.Length != 4)
        {
            Debug.LogError("Verse seed must contain exactly 4 numbers.");
            return null;
        }

        string verseFolder = Path.Combine(VersesRootPath, verseName);

        // Names must be new: an existing folder, even one without a verse.json, blocks creation.
        if (Directory.Exists(verseFolder))
        {
            Debug.LogError("Verse '" + verseName + "' already exists!");
            return null;
        }

        Directory.CreateDirectory(verseFolder);

        VerseData data = new VerseData();
        data.verseName = verseName;
        // The seed array is copied, so later changes to the caller's array do not alter the saved
        // verse.
        data.seed = (int[])seed.Clone();
        data.mode = mode;

        SaveVerse(data);
        SetCurrentVerse(data);

        Debug.Log("Created Verse '" + verseName + "' with seed [" + string.Join(", ", seed) + "]");
        return data;
    }

    // ----------------------------
    // Save / Load Verse Metadata
    // ----------------------------

    public static void SaveVerse(VerseData data)
    {
        // The verse folder must already exist, because File.WriteAllText does not create
        // directories; CreateVerse makes the folder first.
        string file = Path.Combine(
            Path.Combine(VersesRootPath, data.verseName),
            "verse.json"
        );

        string json = JsonUtility.ToJson(data, true);
        File.WriteAllText(file, json);
    }

    public static VerseData LoadVerse(string verseName)
    {
        string file = Path.Combine(
            Path.Combine(VersesRootPath, verseName),
            "verse.json"
        );

        if (!File.Exists(file))
        {
            Debug.LogError("Verse '" + verseName + "' not found!");
            return null;
        }

        string json = File.ReadAllText(file);
        VerseData data = JsonUtility.FromJson<VerseData>(json);

        SetCurrentVerse(data);
        return data;
    }

    // ----------------------------
    // Current Verse Handling
    // ----------------------------

    public static void SetCurrentVerse(VerseData verse)
    {
        CurrentVerse = verse;

        EnsureRootExists();
        File.WriteAllText(CurrentVersePath, verse.verseName);

        Debug.Log("Current Verse set to '" + verse.verseName + "'");
    }

    public static VerseData LoadCurrentVerse()
    {
        EnsureRootExists();

        if (!File.Exists(CurrentVersePath))
        {
            Debug.Log("No current verse set.");
            return null;
        }

        // Trim drops surrounding whitespace such as a trailing newline; if the named verse is
        // missing, LoadVerse returns null and CurrentVerse becomes null.
        string verseName = File.ReadAllText(CurrentVersePath).Trim();
        CurrentVerse = LoadVerse(verseName);
        return CurrentVerse;
    }

    // ----------------------------
    // Root
    // ----------------------------

    private static void EnsureRootExists()
    {
        // Callers run this before touching the pointer file so that its directory exists.
        if (!Directory.Exists(VersesRootPath))
        {
            Directory.CreateDirectory(VersesRootPath);
        }
    }

    // ----------------------------
    // Child Systems Shortcuts
    // ----------------------------

    public static PlanetData GetCurrentPlanet()
    {
        if (CurrentVerse == null)
        {
            Debug.LogError("No current verse loaded.");
            return null;
        }

        string file = Path.Combine(
            Path.Combine(VersesRootPath, CurrentVerse.verseName),
            "currentPlanet.json"
        );

        if (!File.Exists(file))
        {
            Debug.LogError("currentPlanet.json not found.");
            return null;
        }

        string json = File.ReadAllText(file);
        return JsonUtility.FromJson<PlanetData>(json);
    }
}
