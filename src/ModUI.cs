/*
 * Fills a scroll grid with one entry per mod the loader reported, loaded mods first and failed
 * ones after. Each entry shows the manifest's name, author and description, plus icon.png from the
 * mod folder when that file exists.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ModUI : MonoBehaviour
{
    public Transform gridParent;      // Inside ScrollView
    public GameObject modEntryPrefab; // Prefab with Icon, Name, Author, Desc

    /// <summary>
    /// Runs once, so the grid shows the lists as they stand when this component starts.
    /// </summary>
    void Start()
    {
        // Loaded mods
        foreach (var loadedMod in ModLoader.GetLoadedMods())
        {
            CreateModEntry(loadedMod.Info, loadedMod.Info.ModPath, compiled: true);
        }

        // Failed mods
        foreach (var modInfo in ModLoader.GetFailedMods())
        {
            CreateModEntry(modInfo, modInfo.ModPath, compiled: false);
        }
    }

    void CreateModEntry(ModInfo info, string modPath, bool compiled)
    {
        GameObject entry = Instantiate(modEntryPrefab, gridParent);

        // These child paths must match the prefab exactly; a missing child makes Find return null
        // and the next call throw.
        entry.transform.Find("Name").GetComponent<TextMeshProUGUI>().text = info.name;
        entry.transform.Find("Panel").Find("Author").GetComponent<TextMeshProUGUI>().text = info.author;
        entry.transform.Find("Desc").GetComponent<TextMeshProUGUI>().text = info.description;

        Image icon = entry.transform.Find("Icon").GetComponent<Image>();
        string iconPath = System.IO.Path.Combine(modPath, "icon.png");
        if (System.IO.File.Exists(iconPath))
        {
            byte[] bytes = System.IO.File.ReadAllBytes(iconPath);
            // The 2x2 size is a placeholder; LoadImage resizes the texture to the decoded image.
            Texture2D tex = new Texture2D(2, 2);
            tex.LoadImage(bytes);
            icon.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.one * 0.5f);
        }
    }
}
