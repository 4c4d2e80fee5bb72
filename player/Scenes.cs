// The scenes, by name: the engine's scene files are not here, so the host holds for each scene the
// root objects with the components the code expects there, the inspector values a scene sets, and
// for each inspector field the code reads a blank object of its type or a small prefab tree.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class Scenes
{
    static readonly Dictionary<string, Action> table = new Dictionary<string, Action>
    {
        ["Init"] = Init,
        ["Menu"] = Menu,
        ["Intro"] = Intro,
        ["Starmap"] = Starmap,
        ["World"] = World,
    };

    public static void Build(string name)
    {
        if (table.TryGetValue(name, out var build)) build();
        else Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings");
    }

    // ── Helpers ─────────────────────────────────────────────────────────

    public static GameObject Obj(string name, Transform parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    public static T Add<T>(string name, Transform parent = null) where T : Component => Obj(name, parent).AddComponent<T>();

    /// <summary>A UI object: a RectTransform under the parent.</summary>
    public static RectTransform Ui(string name, Transform parent)
    {
        var go = new GameObject(name);
        var rect = go.AddComponent<RectTransform>();
        if (parent != null) rect.SetParent(parent, false);
        return rect;
    }

    public static TextMeshProUGUI Text(string name, Transform parent) => Ui(name, parent).gameObject.AddComponent<TextMeshProUGUI>();

    /// <summary>A UI button with an Image and a child "Text" label.</summary>
    public static Button Button(string name, Transform parent, string label = "")
    {
        var rect = Ui(name, parent);
        rect.gameObject.AddComponent<Image>();
        var button = rect.gameObject.AddComponent<Button>();
        Text("Text", rect).text = label;
        return button;
    }

    /// <summary>A UI prefab asset: a RectTransform object outside the scene, only there to be instantiated.</summary>
    public static GameObject UiPrefab(string name)
    {
        var prefab = Engine.Prefab(name);
        prefab.AddComponent<RectTransform>();
        return prefab;
    }

    /// <summary>A button prefab: Image, Button and a child "Text" label.</summary>
    public static GameObject ButtonPrefab(string name)
    {
        var prefab = UiPrefab(name);
        prefab.AddComponent<Image>();
        prefab.AddComponent<Button>();
        Text("Text", prefab.transform);
        return prefab;
    }

    /// <summary>The tooltip box on its own canvas: the plain panel, and the special panel with its field prefab.</summary>
    public static Tooltips TooltipBox(Transform parent)
    {
        var tooltips = Ui("Tooltips", parent).gameObject.AddComponent<Tooltips>();
        tooltips.tooltipCanvas = tooltips.gameObject.AddComponent<Canvas>();
        tooltips.canvasGroup = tooltips.gameObject.AddComponent<CanvasGroup>();
        tooltips.tooltipPanel = Ui("TooltipPanel", tooltips.transform);
        tooltips.titleText = Text("TooltipTitle", tooltips.tooltipPanel);
        tooltips.descriptionPanel = Ui("TooltipDescription", tooltips.tooltipPanel).gameObject;
        tooltips.descriptionText = Text("Text", tooltips.descriptionPanel.transform);
        tooltips.specialTooltipPanel = Ui("SpecialTooltipPanel", tooltips.transform);
        tooltips.specialTitleText = Text("SpecialTitle", tooltips.specialTooltipPanel);
        tooltips.fieldContainer = Ui("Fields", tooltips.specialTooltipPanel);
        var field = UiPrefab("TooltipField");
        Text("Name", field.transform);
        Text("Value", field.transform);
        tooltips.fieldPrefab = field.AddComponent<TooltipField>();
        return tooltips;
    }

    /// <summary>A screen-space canvas with an event system beside it.</summary>
    public static Canvas Canvas(string name = "Canvas")
    {
        var canvas = Ui(name, null).gameObject.AddComponent<Canvas>();
        canvas.renderMode = RenderMode.ScreenSpaceOverlay;
        ((RectTransform)canvas.transform).sizeDelta = new Vector2(UnityEngine.Screen.width, UnityEngine.Screen.height);
        canvas.transform.position = new Vector3(UnityEngine.Screen.width / 2f, UnityEngine.Screen.height / 2f);
        if (EventSystem.current == null || !EventSystem.current.isActiveAndEnabled) Add<EventSystem>("EventSystem");
        return canvas;
    }

    /// <summary>The main camera (tag MainCamera), orthographic, at z -10.</summary>
    public static Camera MainCamera(float size = 5f)
    {
        var cam = Add<Camera>("Main Camera");
        cam.tag = "MainCamera";
        cam.orthographic = true;
        cam.orthographicSize = size;
        cam.transform.position = new Vector3(0, 0, -10);
        return cam;
    }

    // ── Scenes ──────────────────────────────────────────────────────────

    /// <summary>The first scene: Init reads the command line and starts the mod loader or MenuSceneLoader.</summary>
    static void Init() => Add<Init>("Init");

    static void Menu()
    {
        MainCamera();
        var canvas = Canvas();
        var menu = Add<Menu>("Menu", canvas.transform);
        Button("Play", canvas.transform, "Play").onClick.AddPersistentListener(menu.Play);
        Button("Quit", canvas.transform, "Quit").onClick.AddPersistentListener(menu.Quit);

        var splash = Add<SplashText>("SplashText", canvas.transform);
        splash.textElement = Text("Splash", canvas.transform);
        splash.splashTexts = new[] { "Now with gods!", "Made of tiles!", "Trees grow here!", "Nations rise and fall!" };

        var mods = Add<ModUI>("ModUI", canvas.transform);
        mods.gridParent = Ui("ModGrid", canvas.transform);
        var entry = UiPrefab("ModEntry");
        entry.AddComponent<Image>();
        Text("Name", entry.transform);
        Text("Desc", entry.transform);
        Text("Author", Ui("Panel", entry.transform));
        Ui("Icon", entry.transform).gameObject.AddComponent<Image>();
        mods.modEntryPrefab = entry;

        // The intro background: a key flashes it and swaps the menu's objects for the vortex.
        var background = Ui("IntroBackground", canvas.transform).gameObject.AddComponent<IntroSequenceBackground>();
        Set(background, "shitToDisable", new[] { menu.gameObject });
        Set(background, "shitToEnable", new GameObject[0]);
    }

    /// <summary>Sets a [SerializeField] private field, as the inspector does.</summary>
    public static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
            .SetValue(target, value);
}
