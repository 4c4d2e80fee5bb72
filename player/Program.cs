// The start: a console program that does Unity's part. It sets the data folders, builds the first
// scene, runs frames of 1/60 s and feeds input from a script on standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Player
{
    public const float FrameTime = 1f / 60f;

    public static int Main(string[] args)
    {
        string scene = "Init", folder = "run";
        for (int i = 0; i < args.Length - 1; i++)
        {
            if (args[i] == "--scene") scene = args[i + 1];
            if (args[i] == "--dir") folder = args[i + 1];
        }
        Start(folder, scene);
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            Run(line);
        if (!Engine.QuitRequested) Application.Quit();
        return 0;
    }

    /// <summary>Sets the data folders (dataPath two levels below the folder, as in a build) and loads the first scene.</summary>
    public static void Start(string folder, string scene)
    {
        folder = Path.GetFullPath(folder);
        Application.persistentDataPath = folder;
        Application.dataPath = Path.Combine(folder, "Game", "Game_Data");
        Directory.CreateDirectory(Application.dataPath);
        PlayerPrefs.Reload();
        Engine.SceneBuilder = Scenes.Build;
        if (scene != null) Engine.LoadScene(scene);
    }

    public static void Frames(int n)
    {
        for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Frame(FrameTime);
    }

    /// <summary>Runs one script line.</summary>
    public static void Run(string line)
    {
        var parts = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0 || parts[0].StartsWith("#")) return;
        string arg = parts.Length > 1 ? parts[1] : "";
        var nums = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(s => float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var f) ? f : 0f).ToArray();
        switch (parts[0])
        {
            case "frames": Frames(nums.Length > 0 ? (int)nums[0] : 1); return;
            case "key":
                if (Enum.TryParse(arg, true, out KeyCode key)) Input.Press(key);
                else Console.WriteLine("no key " + arg);
                break;
            case "mouse": Input.mousePosition = new Vector3(nums[0], nums[1], 0); Hover(); return;
            case "click": Input.Press(KeyCode.Mouse0 + (nums.Length > 0 ? (int)nums[0] : 0)); break;
            case "hold": Input.Hold(KeyCode.Mouse0 + (nums.Length > 0 ? (int)nums[0] : 0)); break;
            case "release": Input.Release(KeyCode.Mouse0 + (nums.Length > 0 ? (int)nums[0] : 0)); break;
            case "clickworld":
                var cam = Camera.main;
                Input.mousePosition = cam.WorldToScreenPoint(new Vector3(nums[0], nums[1], 0));
                Input.mousePosition.z = 0;
                Input.Press(KeyCode.Mouse0);
                break;
            case "scroll": Input.mouseScrollDelta = new Vector2(0, nums[0]); break;
            case "button": Button(arg); break;
            case "gui": GUI.Press(arg); break;
            case "type":
                var field = EventSystem.current?.currentSelectedGameObject?.GetComponent<TMP_InputField>();
                if (field != null && field.isActiveAndEnabled) field.EndEdit(arg);
                else GUI.Type(arg);
                break;
            case "scene": UnityEngine.SceneManagement.SceneManager.LoadScene(arg); break;
            case "screen": Console.Write(Screen()); return;
            case "quit": Application.Quit(); return;
            default: Console.WriteLine("unknown line: " + line); return;
        }
        Frames(1);
    }

    /// <summary>Invokes the active UI button on the object of that name, or else with a label of that text
    /// (a CoolButton listens on it), or selects the input field of that name, as a click on it does.</summary>
    static void Button(string name)
    {
        var target = Engine.Objects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Selectable>())
            .Where(b => b != null && b.isActiveAndEnabled && (b is UnityEngine.UI.Button || b is TMP_InputField)).OrderBy(b => b.gameObject.name != name)
            .FirstOrDefault(b => b.gameObject.name == name || b.GetComponentsInChildren<TMP_Text>().Any(t => t.text == name) || b.GetComponentsInChildren<Text>().Any(t => t.text == name));
        if (target == null) Console.WriteLine("no active button " + name);
        else if (target is UnityEngine.UI.Button button) button.Press();
        else EventSystem.current?.SetSelectedGameObject(target.gameObject);
    }

    /// <summary>Moves the event system's pointer onto the UI object with a pointer handler under the mouse.</summary>
    static void Hover()
    {
        var es = EventSystem.current;
        if (es == null) return;
        var p = (Vector2)Input.mousePosition;
        var over = Engine.Objects().Where(g => g.activeInHierarchy && g.transform is RectTransform && g.GetComponent<IPointerEnterHandler>() != null)
            .LastOrDefault(g => RectTransformUtility.RectangleContainsScreenPoint((RectTransform)g.transform, p));
        es.PointAt(over);
    }

    /// <summary>Every active text and IMGUI label with its object's name, then the world's counts.</summary>
    public static string Screen()
    {
        var sb = new System.Text.StringBuilder();
        // A text under a faded-out canvas group (a hidden tooltip) is not drawn.
        foreach (var g in Engine.Objects().Where(g => g.activeInHierarchy && (g.GetComponentInParent<CanvasGroup>()?.alpha ?? 1) >= 0.01f))
        {
            foreach (var t in g.GetComponents<TMP_Text>()) if (t.enabled && t.text.Length > 0) sb.AppendLine($"[{g.name}] {t.text}");
            foreach (var t in g.GetComponents<Text>()) if (t.enabled && t.text.Length > 0) sb.AppendLine($"[{g.name}] {t.text}");
        }
        foreach (var (owner, text) in Engine.GuiLabels) sb.AppendLine($"<{owner}> {text}");
        var box = InfiniteBox.Instance;
        if (box != null)
        {
            var nations = box.Nations?.nations ?? new List<Nation>();
            sb.AppendLine($"agents {box.Agents?.GetAllAgents().Count ?? 0}, nations {nations.Count}, provinces {nations.Sum(n => n.provinces.Count)}, " +
                          $"trees {box.Trees?._trees.Count ?? 0}, buildings {box.Buildings?.TotalBuildings ?? 0}");
        }
        sb.AppendLine($"scene {Engine.ActiveScene}, time {Time.time:F1}s");
        return sb.ToString();
    }
}
